/*
 * Floating "+coins" popup. It rises at 1 unit per second for 1.5 s, fades its digit sprites and
 * icon in over the first seventh and out over the last seventh, then destroys itself. SetValue
 * picks digit tiles from a 6 by 2 sheet laid out 1 to 9 then 0, so digit d uses tile d - 1 and 0
 * uses tile 9.
 */
using UnityEngine;

public class CoinPlus : MonoBehaviour {

	private GameObject coin0;
	private GameObject coin1;
	private GameObject coin2;
	private GameObject coin3;
	private GameObject icon;

	private float timer;

	private float time = 1.5f;
	private float speed = 1f;
	private Color clear = new Color(1, 1, 1, 0);
	private float fadeDiv = 7;

	void Awake() {
		coin0 = transform.Find("coin0").gameObject;
		coin1 = transform.Find("coin1").gameObject;
		coin2 = transform.Find("coin2").gameObject;
		coin3 = transform.Find("coin3").gameObject;
		icon = transform.Find("icon").gameObject;

		// Starting transparent keeps the popup invisible until Update begins the fade-in.
		coin0.renderer.material.color = clear;
		coin1.renderer.material.color = clear;
		coin2.renderer.material.color = clear;
		coin3.renderer.material.color = clear;
		icon.renderer.material.color = clear;

		timer = 0;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(timer < time) {
			transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));

			// With time 1.5 and fadeDiv 7, the fade-in ends near 0.214 s and the fade-out starts
			// near 1.286 s.
			if(timer < time / fadeDiv) {
				coin0.renderer.material.color = Color.Lerp(clear, Color.white, timer / (time / fadeDiv));
				coin1.renderer.material.color = Color.Lerp(clear, Color.white, timer / (time / fadeDiv));
				coin2.renderer.material.color = Color.Lerp(clear, Color.white, timer / (time / fadeDiv));
				coin3.renderer.material.color = Color.Lerp(clear, Color.white, timer / (time / fadeDiv));
				icon.renderer.material.color = Color.Lerp(clear, Color.white, timer / (time / fadeDiv));
			}
			else if(timer > time * (fadeDiv - 1) / fadeDiv) {
				coin0.renderer.material.color = Color.Lerp(Color.white, clear, (timer - time * (fadeDiv - 1) / fadeDiv) / (time / fadeDiv));
				coin1.renderer.material.color = Color.Lerp(Color.white, clear, (timer - time * (fadeDiv - 1) / fadeDiv) / (time / fadeDiv));
				coin2.renderer.material.color = Color.Lerp(Color.white, clear, (timer - time * (fadeDiv - 1) / fadeDiv) / (time / fadeDiv));
				coin3.renderer.material.color = Color.Lerp(Color.white, clear, (timer - time * (fadeDiv - 1) / fadeDiv) / (time / fadeDiv));
				icon.renderer.material.color = Color.Lerp(Color.white, clear, (timer - time * (fadeDiv - 1) / fadeDiv) / (time / fadeDiv));
			}
			else {
				coin0.renderer.material.color = Color.white;
				coin1.renderer.material.color = Color.white;
				coin2.renderer.material.color = Color.white;
				coin3.renderer.material.color = Color.white;
				icon.renderer.material.color = Color.white;
			}
		}
		else {
			Destroy(gameObject);
		}
		timer += Time.deltaTime;
	}

	/// <summary>
	/// Fills coin1 first and hides unused slots. For example, 25 sets coin1 to tile 1 and coin2 to
	/// tile 4 and hides coin3; 7 sets coin1 to tile 6; 0 shows tile 9.
	/// </summary>
	public void SetValue(int value) {
		int hun = value / 100; // Hundrends
		int ten = value / 10 % 10; // Tens
		int dig = value % 10; // Digit

		if(hun == 0 && ten == 0) {
			if(dig == 0) {
				dig = 10;
			}
			SpriteAnimator.AnimateToIndex(coin1.renderer, 6, 2, dig - 1);
			coin2.SetActive(false);
			coin3.SetActive(false);
		}
		else if(hun == 0) {
			if(dig == 0) {
				dig = 10;
			}
			SpriteAnimator.AnimateToIndex(coin1.renderer, 6, 2, ten - 1);
			SpriteAnimator.AnimateToIndex(coin2.renderer, 6, 2, dig - 1);
			coin3.SetActive(false);
		}
		else {
			if(ten == 0) {
				ten = 10;
			}
			if(dig == 0) {
				dig = 10;
			}
			SpriteAnimator.AnimateToIndex(coin1.renderer, 6, 2, hun - 1);
			SpriteAnimator.AnimateToIndex(coin2.renderer, 6, 2, ten - 1);
			SpriteAnimator.AnimateToIndex(coin3.renderer, 6, 2, dig - 1);
		}
	}
}
