/*
 * Plays a two-step intro. The sprite shrinks from 25×5 to 7.5×1.5 while fading in over 1 second,
 * then holds for 1 second. It repeats with the images/GUI/fight texture, and after the second hold
 * it destroys itself and calls GameManager.DoStartGame.
 */
using UnityEngine;

public class Ready : MonoBehaviour {

	int ready;
	int step;
	float timer;
	float time = 1f;
	Vector3 start = new Vector3(25, 5, 1);
	Vector3 end = new Vector3(7.5f, 1.5f, 1);
	Color clear = new Color(1, 1, 1, 0);

	void Start () {
		ready = 1;
		step = 1;
	}
	
	// Update is called once per frame
	void Update () {
		switch(step)
		{
		case 1 :
			transform.localScale = Vector3.Lerp(start, end, timer / time);
			renderer.material.color = Color.Lerp(clear, Color.white, timer / time);
			timer += Time.deltaTime;
			if(timer >= time) {
				timer = 0;
				step ++;
				transform.localScale = end;
				renderer.material.color = Color.white;
			}
			break;
		case 2 :
			timer += Time.deltaTime;
			if(timer > 1f) {
				if(ready == 2){
					// Destroy takes effect at the end of the frame, so DoStartGame still runs.
					Destroy(gameObject);
					GameManager.instance.DoStartGame();
				}
				else
				{
					timer = 0;
					step = 1;
					ready = 2;
					renderer.material.mainTexture = Resources.Load("images/GUI/fight") as Texture2D;
					transform.localScale = start;
					renderer.material.color = clear;
				}
			}
			break;
		}
	}
}
