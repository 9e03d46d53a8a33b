/*
 * A dragon fire projectile that moves from its start to its end position over timeSpeed using
 * Projectile.MoveAlong. It turns to face the angle that call returns and loops four sprite frames.
 */
using UnityEngine;

public class DragonFireTop : EnemyProjectile {

	private float interval = 0.1f;
	private float animationTimer;

	protected override void DoMove ()
	{
		timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		float angle = Projectile.MoveAlong(gameObject,startPosition, endPosition, timer, timeSpeed);
		Quaternion quat = Quaternion.identity;
		quat.eulerAngles = new Vector3 (0, 0, angle);
		transform.rotation = quat;
	}

	protected override void Animate(){
		
		int animationIndex = Mathf.FloorToInt(animationTimer / interval);
		// Index 4 is reached at 0.4 seconds and wraps back to 0, so frames 0 to 3 loop every 0.4
		// seconds of scaled time.
		if (animationIndex > 3) {
			animationIndex = 0;
			animationTimer = 0;
		}
		
		SpriteAnimator.AnimateToIndex (renderer, 4, 1, animationIndex);
		animationTimer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
	}


}
