/*
 * An enemy that advances toward its target in four quick hops with pauses in between. A first hit
 * only stuns it: unless hit again, it explodes on the character after a second. A second hit, or
 * any hit when HeroNum is 5, sends it flying off like other enemies.
 */
using UnityEngine;

public class EnemyDevil : Enemy {
	int hop = 4;
	int currentHop = 1;
	float timeEachHop = 0.1f;
	float waitTime = 0.8f;
	float flashTime = 1f;
	float sumMoveTimer;
	bool toFlyAway;
	protected override void DoMove()
	{
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
		// Each cycle is 0.1 s of motion, then 0.8 s of waiting; after that timer resets and the
		// hop count rises.
		if (timer < timeEachHop)
		{
			sumMoveTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			transform.position = Vector3.Lerp(startPosition, endPosition, sumMoveTimer/(timeEachHop*hop));
		}
		else if (timer < (timeEachHop + waitTime))
		{
			// Snaps progress to exactly currentHop/4 of the path; during the pause after hop 2,
			// sumMoveTimer 0.2 / 0.4 gives 0.5. After hop 4, Lerp clamps at the target.
			sumMoveTimer = timeEachHop*currentHop;	
			transform.position = Vector3.Lerp(startPosition, endPosition, sumMoveTimer/(timeEachHop*hop));
		}
		else
		{
			timer = 0;
			currentHop++;
		}
	}
	protected override void Animate()
	{
		{
			int xTile = 4;
			int yTile = 3;
			Vector2 tileScale =  new Vector2(1.0f/xTile, 1.0f/yTile);
			int u = 0;
			int v = 0;
			if (!wasHit)
			{
				v = 0;
				if (timer < timeEachHop)
					u = 0;
				else
				{
					float flashReverseInterval = 0.05f;
					// Right after a hop, the top row plays frames 0 to 3 at 0.05 s each, then
					// holds frame 1 for the rest of the pause.
					if (timer < timeEachHop + xTile*flashReverseInterval) 
						u = Mathf.FloorToInt((timer-timeEachHop)/flashReverseInterval);
					else u = 1;
				}
			}
			else
			{
				u = 1;
				// A stunned devil cycles rows 0,1,2,1 each 0.1 s: timer 0.26 rounds to 3, and 3 is
				// shown as 1.
				v = Mathf.RoundToInt(timer*10)%4;
				if (v == 3) v = 1;
			}
			Vector2 tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
			renderer.material.SetTextureOffset("_MainTex", tileOffset);
			renderer.material.SetTextureScale("_MainTex", tileScale);
		}
	}
	public override void Hit()
	{
		ComboManager.instance.AddCombo();
		// A first hit neither removes the devil from EnemyManager nor stops it counting toward
		// DoReachTarget.
		if (!wasHit && GameManager.HeroNum != 5)
		{
			timer = 0;
			wasHit = true;
		}
		else
		{
			wasHit = true;
			timer = 0;
			toFlyAway = true;
			EnemyManager.instance.Remove(gameObject);
			if (myLane == 1)
			{
				afterHitTarget = new Vector3(9f, 6f, 5f);
			}
			else if (myLane == 2)
			{
				afterHitTarget = new Vector3(9f, 4f, 5f);
			}
			else if (myLane == 3)
			{
				afterHitTarget = new Vector3(9f, -6f, 5f);
			}
			afterHitStart = transform.position;
			CalculateAngle();
			// Calls Update at once, so the fly-off takes its first step in the same frame.
			Update();
		}
	}
	protected override void DoAfterHit()
	{
		if (!toFlyAway)
		{
			timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			// After flashTime, the stunned devil detonates through the base DoReachTarget and
			// damages the character.
			if (timer > flashTime) DoReachTarget();
		}
		else
		{
			timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			float flyAwaySpeed = 30f;
			float timeNeeded = Vector3.Magnitude(afterHitTarget - afterHitStart)/flyAwaySpeed;
			transform.position = Vector3.Lerp(afterHitStart, afterHitTarget, timer/timeNeeded);
			if (timer >= timeNeeded)
			{
				Destroy(gameObject);
			}
		}
	}
}
