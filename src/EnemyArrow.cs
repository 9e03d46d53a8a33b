/*
 * An arrow shot: it flies along a projectile arc rotated to its heading, sticks on arrival,
 * flickers for one second and then destroys itself. Arrow shoot and hit sounds replace the
 * defaults.
 */
using UnityEngine;

public class EnemyArrow : EnemyProjectile {
	void Awake()
	{
		// Set in Awake so the sounds are in place before the first Update.
		shootSound = SoundManager.SoundType.towerShootArrow;
		reachTargetSound = SoundManager.SoundType.arrowHit;
	}
	protected override void Animate()
	{
		int u = 0;
		int v = 0;
		if (!hasReachTarget)
		{
			
		}
		else
		{
			timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			// After arrival it alternates frames 2 and 3 every 0.05 s: timer 0.12 gives round(2.4)
			// = 2, even, so u 2.
			int frame = (Mathf.RoundToInt(timer*100/5))%2;
			u = frame + 2;
			// Destruction is left to this timer, since DoReachTarget only deals damage and
			// unregisters the arrow.
			if (timer > 1f) Destroy(gameObject);
		}
		int xTile = 4;
		int yTile = 1;
		Vector2 tileScale =  new Vector2(1.0f/xTile, 1.0f/yTile);
		Vector2 tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
		renderer.material.SetTextureOffset("_MainTex", tileOffset);
		renderer.material.SetTextureScale("_MainTex", tileScale);
	}
	protected override void DoMove()
	{
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
		float angle = Projectile.MoveAlong(gameObject, startPosition, endPosition, timer, timeSpeed);
		Quaternion q = Quaternion.identity;
		// The angle returned by Projectile.MoveAlong sets the arrow's tilt along the arc.
		q.eulerAngles = new Vector3(-angle, 90, 270);
		transform.rotation = q;
	}
	protected override void DoReachTarget()
	{
		CharacterControl.instance.Hit(atk);
		EnemyManager.instance.Remove(gameObject);
	}
	protected override void CalculateAngle()
	{
		float angle = Vector3.Angle(afterHitTarget- afterHitStart, new Vector3(1,0,0));
		Quaternion q = Quaternion.identity;
		// Uses the same rotation layout as DoMove, so the arrow points along its fly-off path.
		q.eulerAngles = new Vector3(-angle, 90, 270);
		transform.rotation = q;
	}
}
