/*
 * A shot that follows a curved six-point iTween path from the lane spawn to the lane target while
 * spinning.
 */
using UnityEngine;

public class EnemyBoomerang : Enemy {
	/// <summary>
	/// Only the four middle points are fixed; RandomLane replaces the two ends. Each instance gets
	/// its own array from this initializer.
	/// </summary>
	Vector3[] waypoint = {
		Vector3.zero, 
		new Vector3(-0.4334184f, -0.5770321f, 0),
		new Vector3(-0.3511542f, 0.9316988f, 0),
		new Vector3(0.9802692f, 0.7876558f, 0),
		new Vector3(0.6981933f, -0.6048700f, 0),
		Vector3.zero
	};
	public float rotateSpeed;

	public override void RandomLane(int lane)
	{
		base.RandomLane(lane);
		waypoint[0] = startPosition;
		waypoint[waypoint.Length - 1] = endPosition;
	}
	protected override void DoMove()
	{
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
		// Places the object at fraction timer/timeSpeed along the path.
		iTween.PutOnPath(gameObject, waypoint, timer/timeSpeed);
		// Spins at rotateSpeed degrees per second, slowed by the same skills as the motion.
		transform.Rotate(new Vector3(0, 0, rotateSpeed * Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f)));
	}
	void OnDrawGizmos()
	{
		iTween.DrawPath(waypoint, Color.black);
	}
}
