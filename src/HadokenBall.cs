/*
 * Animates a ball in two phases. Over 0.3 seconds it moves from position1 to position2 while its
 * scale grows from 1 to 2. After ThrowBall, it flies to position3 over 1 second, grows to 6, fades
 * out and hits all enemies each frame. It then calls EndBall on the SkillHadoken given through
 * SetSkillHadoken and destroys itself.
 */
using UnityEngine;

public class HadokenBall : MonoBehaviour {

	SkillHadoken skillHadoken;

	Vector3 position1 = new Vector3(-5.524964f, -2.437208f, -5f);
	Vector3 position2 = new Vector3(-3.344724f, 0.6293061f, -5f);
	Vector3 position3 = new Vector3(13f, 0.6293061f, -5f);
	Vector3 scale1 = new Vector3(1, 1, 1);
	Vector3 scale2 = new Vector3(2, 2, 1);
	Vector3 scale3 = new Vector3(6, 6, 1);
	
	float timer1;
	float timer2;
	float time1 = 0.3f;
	float time2 = 1f;

	Color clear = new Color(1, 1, 1, 0);

	bool hasThrown;
	private float animationTimer;

	public void SetSkillHadoken (SkillHadoken skillHadoken) {
		this.skillHadoken = skillHadoken;
	}

	void Awake () {
		transform.position = position1;
		transform.localScale = scale1;
	}

	void Start () {
		timer1 = 0;
		// Starting timer2 at time2 keeps the throw phase closed until ThrowBall resets it to 0.
		timer2 = time2;
	}
	
	// Update is called once per frame
	void Update () {
		// The phases are exclusive, so a throw requested while the ball is still growing starts
		// only once timer1 reaches 0.3.
		if(timer1 < time1) {
			transform.position = Vector3.Lerp(position1, position2, timer1 / time1);
			transform.localScale = Vector3.Lerp(scale1, scale2, timer1 / time1);
			timer1 += Time.deltaTime;
			if(timer1 >= time1) {
				transform.position = position2;
				transform.localScale = scale2;
			}
		} else if (timer2 < time2) {
			transform.position = Vector3.Lerp(position2, position3, timer2 / time2);
			transform.localScale = Vector3.Lerp(scale2, scale3, timer2 / time2);
			EnemyManager.instance.AttackEnemy(InputManager.SwipeDirection.all, false, true);
			timer2 += Time.deltaTime;
			if(timer2 >= time2) {
				transform.position = position2;
				skillHadoken.EndBall();
				Destroy(gameObject);
			}
			renderer.material.color = Color.Lerp(Color.white, clear, timer2 / time2);
		} else {
		}



		animationTimer = SpriteAnimator.ContinuousAnimate(renderer, 4, 1, animationTimer, 0.1f, 4);
	}

	public void ThrowBall () {
		// hasThrown turns later calls into no-ops, so the flight can't restart.
		if(hasThrown)
			return;
		hasThrown = true;
		timer2 = 0;
	}

	public float GetRight () {
		// Treats localScale.x as the width: at position2 with scale 2 this gives -3.344724 + 1.
		return transform.position.x+transform.localScale.x/2;
	}

	public float GetLeft () {
		return transform.position.x - transform.localScale.x/2;
	}

}
