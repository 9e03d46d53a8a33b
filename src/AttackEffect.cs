/*
 * Fades the attached renderer in and out over 0.08 seconds, restarting each time the object is
 * enabled.
 */
using UnityEngine;

public class AttackEffect : MonoBehaviour {

	private float timer;
	private readonly float time = 0.08f;
	private readonly float fadeIn = 0.03f;
	private readonly float fadeOut = 0.03f;

	void Update () {
		if(timer <= time) {
			timer = SpriteAnimator.FadeInOut(renderer, time, fadeIn, fadeOut, timer);
		}
	}

	void OnEnable() {
		timer = 0;
	}

}
