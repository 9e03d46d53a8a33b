/*
 * A bomb that arcs along its lane and disappears once it leaves the play area, without damage or
 * explosion.
 */
using UnityEngine;

public class EnemyBomb : Enemy {
	protected override void DoMove()
	{
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
		Projectile.MoveAlong(gameObject, startPosition, endPosition, timer, timeSpeed);
	}
	protected override bool CheckReachTarget()
	{
		// Arrival means leaving past x -6 or below y -4, not reaching the lane target.
		if (transform.position.x < -6f || transform.position.y < -4f)
		{
			return true;
		}
		else return false;
	}
	protected override void DoReachTarget()
	{
		EnemyManager.instance.Remove(gameObject);
		Destroy(gameObject);
	}
}
