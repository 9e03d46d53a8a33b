/*
 * Moves along Projectile.MoveAlong from start to end position, its clock slowed during the time or
 * vastExplosion skill.
 */
using UnityEngine;

public class EnemyProjectile : Enemy
{
	protected override void DoMove()
	{
		timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		
		Projectile.MoveAlong(gameObject,startPosition, endPosition, timer, timeSpeed);
	}
}
