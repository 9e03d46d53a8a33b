using UnityEngine;

/// <summary>
/// Hero 3's block: a short frame animation by the hero when a hit is parried, hidden otherwise.
/// </summary>
public class Parry : MonoBehaviour {

	public static Parry instance;

	public int tileX = 4;
	public int tileY = 1;
	public int frameCount = 4;
	public float interval = 0.05f;

	private float timer;
	private bool isPlaying;

	void Awake () {
		instance = this;
		isPlaying = false;
		renderer.enabled = false;
	}

	void Update () {
		if(!isPlaying) {
			return;
		}
		timer = SpriteAnimator.OneTimeAnimate(renderer, tileX, tileY, timer, interval, frameCount);
		if(timer >= interval * frameCount) {
			isPlaying = false;
			renderer.enabled = false;
		}
	}

	/// <summary>
	/// Starts the block from its first frame; a parry during one restarts it.
	/// </summary>
	public void PlayParry() {
		timer = 0;
		isPlaying = true;
		renderer.enabled = true;
		SpriteAnimator.AnimateToIndex(renderer, tileX, tileY, 0);
	}
}
