/*
 * Shows a floating miss label for either the hero or the mage. Awake registers it in the static
 * slot chosen by isMissHero, and MissHero or MissMage reactivates it and replays its half-second
 * rise and fade.
 */
using UnityEngine;

public class MissText : MonoBehaviour {

	public static MissText heroMissText;
	public static MissText mageMissText;

	public bool isMissHero;

	Vector3 startPosition;

	float timer = 0;
	float time = 0.5f;
	float speed = 2.0f;
	Color clear = new Color(1,1,1,0);
	float fadeDiv = 4.0f;

	void Awake () {
		timer = 0.0f;
		if(isMissHero){
			heroMissText = this;
			startPosition = new Vector3(-3.054786f, -1.159309f, -25);
		}else{
			mageMissText = this;
			startPosition = new Vector3(-5.336741f, -1.159309f, -25);
		}
		// Pushes timer past time, so Update hides the object on its first frame until Play resets
		// the timer.
		timer += 1;
	}
	
	void Start () {
		
	}
	
	void Update () {
		if(timer < time){
			//Move up
			transform.Translate(new Vector3(0.0f, speed*Time.deltaTime, 0.0f));
			//Fade
			if(timer < time/fadeDiv){
				// With time 0.5 and fadeDiv 4, the label fades in over 0.125 s and fades out after
				// 0.375 s; at timer 0.0625 the alpha is 0.5.
				renderer.material.color = Color.Lerp(clear, Color.white, timer/(time/fadeDiv));
			}else if(timer > time*(fadeDiv-1)/fadeDiv){
				renderer.material.color = Color.Lerp(Color.white, clear, (timer - time*(fadeDiv-1)/fadeDiv)/(time/fadeDiv));
			}else{
				renderer.material.color = Color.white;
			}
		}else{
			gameObject.SetActive(false);
		}
		timer += Time.deltaTime;
	}

	public void Play(){
		timer = 0;
		transform.position = startPosition;
	}

	public static void MissHero(){
		if(heroMissText == null){
			return;
		}
		heroMissText.gameObject.SetActive(true);
		heroMissText.Play();
	}

	public static void MissMage(){
		if(mageMissText == null){
			return;
		}
		mageMissText.gameObject.SetActive(true);
		mageMissText.Play();
	}
}
