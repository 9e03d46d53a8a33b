/*
 * Moves a falling leaf under gravity, the shared LeafManager wind and a steady spin, on a clock
 * slowed during the time or vastExplosion skills, and destroys it at y = -5.
 */
using UnityEngine;

public class Leaf : MonoBehaviour {

	private float speedY;
	private float speedX;
	private float accelY = -0.5f;

	// Use this for initialization
	void Start () {
		RandomImage();
	}
	
	// Update is called once per frame
	void Update () {
		float timerDelta = Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
		                                     || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion)? SkillSlow.NewTimeScale : 1f);
		speedY += accelY * timerDelta;
		float wind = LeafManager.instance.wind;
		int signWind = Mathf.FloorToInt(wind / Mathf.Abs(wind));
		// Wind 0 would make the division above NaN, so the sign is forced to 0.
		if(wind == 0)
			signWind = 0;
		wind = Mathf.Abs(wind);
		// Speed settles where |speedX| is twice the wind strength; wind 1.5 drives it toward 3 in
		// the wind's direction.
		speedX += signWind * (wind-Mathf.Abs(speedX*0.5f)) * timerDelta;
		transform.position += new Vector3(speedX*timerDelta, speedY*timerDelta, 0);
		transform.Rotate(new Vector3(0, 0, 40*timerDelta));
		if(transform.position.y <= -5) {
			Destroy(gameObject);
		}
	}

	private void RandomImage () {
		// Integer Random.Range(0,2) yields 0 or 1, so u and v are 0 or 0.5 and one of four texture
		// quadrants is chosen.
		float u = Mathf.Ceil(Random.Range(0,2))/2;
		float v = Mathf.Ceil(Random.Range(0,2))/2;
		Vector2 offset = new Vector2(u, v);
		renderer.material.SetTextureOffset("_MainTex", offset);
	}
}
