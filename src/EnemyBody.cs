/*
 * An enemy that holds its position until HitHead is called, then moves toward its target with a
 * jet flame trailing it. Hit and shield hits are ignored until the head has been hit. Every path
 * that removes the enemy also destroys the flame.
 */
using UnityEngine;

public class EnemyBody : Enemy {
	bool isHeadHit;
	int tileX = 3;
	int tileY = 1;
	int[] u = {2, 1, 0, 1, 2};
	const float interval = 0.1f;
	float animationTimer = 0;
	GameObject jetFire;
	// Use this for initialization
	protected override void Start () {
		base.Start();
		// No gun wait: DoMove runs from the first frame, but moves the body only once the head is
		// hit.
		readyToMove = true;
		jetFire = (GameObject)GameObject.Instantiate(EnemyManager.instance.GetJetFire());
		jetFire.transform.position = new Vector3(10000, 0, 0);
	}
	/// <summary>
	/// Sets the lane without RandomLane, so this does not place the enemy or register it with
	/// EnemyManager.
	/// </summary>
	public void Init(int lane)
	{
		isHeadHit = false;
		myLane = lane;
	}
	public void HitHead()
	{
		// Motion starts from wherever the body is when the head is hit.
		startPosition = transform.position;
		isHeadHit = true;
		if (GameManager.HeroNum == 5) Hit();
	}
	protected override void DoMove()
	{
		if (isHeadHit) base.DoMove();
		// The flame follows 1.5 units to the right every frame, whether or not the body moves.
		jetFire.transform.position = transform.position + new Vector3(1.5f, 0, 0);
	}
	protected override void Animate()
	{
		if (!isHeadHit) return;
		animationTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
		// The ping-pong strip 2,1,0,1,2 wraps at 0.4 s, so rounding timer/0.1 gives at most 4 and
		// stays inside u.
		if (animationTimer >= interval * (u.Length - 1)) animationTimer = 0;
		Vector2 tileScale =  new Vector2(1.0f/tileX, 1.0f/tileY);
		int tileU = u[Mathf.RoundToInt(animationTimer/interval)];
		int tileV = 0;
		Vector2 tileOffset = new Vector2(tileU*tileScale.x, 1.0f - tileScale.y - tileV*tileScale.y);
		renderer.material.SetTextureOffset("_MainTex", tileOffset);
		renderer.material.SetTextureScale("_MainTex", tileScale);
	}
	protected override void DoReachTarget()
	{
		Destroy(jetFire.gameObject);
		base.DoReachTarget();
	}
	protected override void DoAfterHit()
	{
		if (jetFire != null)
		{
			Destroy(jetFire.gameObject);
			// Nulled so that later frames of the fly-off do not destroy the flame again.
			jetFire = null;
		}
		base.DoAfterHit();
	}
	public override void DoHitShield()
	{
		if (!isHeadHit) return;
		if (jetFire != null)
		{
			Destroy(jetFire.gameObject);
		}
		base.DoHitShield();
	}
	public override void Hit()
	{
		if (!isHeadHit) return;
		base.Hit();
	}
}
