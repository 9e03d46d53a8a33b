/*
 * Scrolls this background layer sideways each frame and wraps it around, slowed to
 * SkillSlow.NewTimeScale while the time or vastExplosion skill is active.
 */
using UnityEngine;

public class Background : MonoBehaviour {

	public float speed;
	public bool toLeft;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float timerDelta = Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
		                                     || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion)? SkillSlow.NewTimeScale : 1f);
		Vector3 pos = transform.position;
		if(toLeft) {
			pos.x -= speed * timerDelta;
			// The wrap distance is twice the bound, so x = -17.9 jumps to 17.78588.
			if(pos.x <= -17.84294f)
				pos.x += 35.68588f;
		} else {
			pos.x += speed * timerDelta;
			if(pos.x >= 17.84294f)
				pos.x -= 35.68588f;
		}
		transform.position = pos;
	}
}
