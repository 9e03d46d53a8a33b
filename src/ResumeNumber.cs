/*
 * Shows a 3-2-1 countdown from a digit sprite sheet. Each digit zooms from scale 10 to 2 while
 * fading in over 0.7 seconds, then holds for 0.3 seconds. At zero it sets Time.timeScale back to
 * 1, calls GameNGUI.Resume2 and destroys itself.
 */
using UnityEngine;

public class ResumeNumber : MonoBehaviour {

	int count;
	int step;
	float timer;
	float realtime;
	float time = 0.7f;
	Vector3 start = new Vector3(10, 10, 1);
	Vector3 end = new Vector3(2, 2, 1);
	Color clear = new Color(1, 1, 1, 0);
	
	void Start () {
		count = 3;
		step = 1;
		ChangeToNum(count);
		realtime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		// The delta comes from real time, which keeps advancing while Time.timeScale is 0.
		float deltaTime = Time.realtimeSinceStartup - realtime;
		realtime = Time.realtimeSinceStartup;
		switch(step)
		{
		case 1 :
			transform.localScale = Vector3.Lerp(start, end, timer / time);
			renderer.material.color = Color.Lerp(clear, Color.white, timer / time);
			timer += deltaTime;
			if(timer >= time) {
				timer = 0;
				step ++;
				transform.localScale = end;
				renderer.material.color = Color.white;
			}
			break;
		case 2 :
			timer += deltaTime;
			if(timer > 0.3f) {
				count --;
				if(count == 0) {
					Time.timeScale = 1;
					GameNGUI.instance.Resume2();
					Destroy(gameObject);
				}
				timer = 0;
				step = 1;
				ChangeToNum(count);
				transform.localScale = start;
				renderer.material.color = clear;
			}
			break;
		}
	
	}

	void ChangeToNum (int n) {
		// The sheet is 5 columns by 2 rows, and Unity texture V counts from the bottom, so row 0
		// is the top half. For n = 3, column 2 and row 0 give offset (0.4, 0.5) with scale (0.2,
		// 0.5).
		int amoutU = 5;
		int amountV = 2;
		Vector2 scale = new Vector2(1f/amoutU, 1f/amountV);
		int uIndex = GetUIndex(n);
		int vIndex = GetVIndex(n);
		Vector2 offset = new Vector2(uIndex * scale.x , 1 - scale.y - vIndex*scale.y);
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", scale);
	}

	public int GetUIndex (int num) {
		// Digits 1 to 5 sit in the top row, and 6 to 9 then 0 in the bottom row. Any other value
		// falls back to column 1, row 1.
		switch(num) {
		case 1 : return 0;
		case 2 : return 1;
		case 3 : return 2;
		case 4 : return 3;
		case 5 : return 4;
		case 6 : return 0;
		case 7 : return 1;
		case 8 : return 2;
		case 9 : return 3;
		case 0 : return 4;
		default : return 1;
		}
	}

	public int GetVIndex (int num) {
		switch(num) {
		case 1 : return 0;
		case 2 : return 0;
		case 3 : return 0;
		case 4 : return 0;
		case 5 : return 0;
		case 6 : return 1;
		case 7 : return 1;
		case 8 : return 1;
		case 9 : return 1;
		case 0 : return 1;
		default : return 1;
		}
	}


}
