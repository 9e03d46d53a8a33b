/*
 * Animates the coin counter label. SetValue stores a new total and starts a 0.7 s pulse: the label
 * grows over the first quarter, then swaps in the new number and holds it big, then shrinks back
 * over the last quarter.
 */
using UnityEngine;

public class CoinGUI : MonoBehaviour {

	private int value;

	private TextMesh textMesh;

	private float timer;

	private bool isChanging;

	private float time = 0.7f;
	private float changeDiv = 4;

	private Vector3 scaleSmall = new Vector3(0.18f, 0.18f, 1);
	private Vector3 scaleBig = new Vector3(0.3f, 0.3f, 1);

	void Awake() {
		value = 0;
		textMesh = GetComponent<TextMesh>();
		textMesh.text = "0";
		isChanging = false;
		timer = 0;
	}

	void Update() {
		if(isChanging) {
			if(timer < time) {

				// With time 0.7 and changeDiv 4, the phases split at 0.175 s and 0.525 s.
				if(timer < time / changeDiv) {
					transform.localScale = Vector3.Lerp(scaleSmall, scaleBig, timer / (time / changeDiv));
				}
				else if(timer > time * (changeDiv - 1) / changeDiv) {
					textMesh.text = "" + value;
					transform.localScale = Vector3.Lerp(scaleBig, scaleSmall, (timer - time * (changeDiv - 1) / changeDiv) / (time / changeDiv));
				}
				else {
					textMesh.text = "" + value;
					transform.localScale = scaleBig;
				}

			}
			else {
				isChanging = false;
				timer = 0;
				transform.localScale = scaleSmall;
				return ;
			}

			timer += Time.deltaTime;
			if(timer >= time) {
				transform.localScale = scaleSmall;
			}
		}
	}

	public void SetValue(int value) {
		isChanging = true;
		this.value = value;
	}
}
