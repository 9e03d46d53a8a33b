/*
 * Fades the renderer from clear to white over the first 0.3 s and back to clear from 2.7 s to 3 s;
 * the timer is never reset.
 */
using UnityEngine;

public class TutorialHandHold : MonoBehaviour {
	Color clear = new Color (1f,1f,1f,0f);
	float timer = 0f, fadeTime = 3f;

	// Update is called once per frame
	void Update () {
		if (timer < fadeTime/10f) {
			renderer.material.color = Color.Lerp (clear, Color.white, timer / (fadeTime / 10f));
		} else if (timer > fadeTime * 9f / 10f) {
			renderer.material.color = Color.Lerp(Color.white,clear,(timer-fadeTime*0.9f)/(fadeTime/10f));
		}
		
		timer += Time.deltaTime;
	}
}
