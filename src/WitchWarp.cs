/*
 * Enemy that appears 2.5 units right of its lane's end point and stays pinned there for 0.45 s of
 * skill-scaled time, then moves like a normal enemy. It loops four warp frames from WitchStone's
 * sheet. Being hit, hitting the shield and reaching its target all show the WitchStone.
 */
using UnityEngine;

public class WitchWarp : Enemy {

	private float waitTimer = 0;
	private float animateTimer = 0;
	private readonly float waitTime = 0.45f;
	private float interval = 0.1f;
	
	private readonly int tileX = 24;
	private readonly int tileY = 16;

	protected override void Start () {
		base.Start();
		readyToMove = true;
		waitTimer = 0;
	}

	public override void RandomLane(int lane) {
		base.RandomLane(lane);
		startPosition = endPosition + new Vector3(2.5f, 0, 0);
		transform.position = startPosition;
	}

	protected override void DoMove() {
		if(waitTimer >= waitTime) {
			base.DoMove();
			return ;
		}
		// The time and vastExplosion skills slow this wait by SkillSlow.NewTimeScale, just as they
		// slow the animation.
		waitTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1);
		transform.position = startPosition;
	}

	protected override void Animate() {
		int aIndex = Mathf.FloorToInt(animateTimer / interval);
		if(aIndex >= 4) {
			// Subtracting 0.4 s instead of zeroing keeps the leftover time, so the loop doesn't
			// drift.
			animateTimer -= interval * 4;
			aIndex = 0;
		}

		SpriteAnimator.AnimateToIndex(renderer, tileX, tileY, WitchStone.getIndex(WitchStone.StoneType.warp, aIndex));
		animateTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1);
	}

	protected override void DoAfterHit() {
		Debug.Log("Do After Hit");
		WitchStone.instance.Show(true);
		base.DoAfterHit();
	}

	public override void DoHitShield() {
		WitchStone.instance.Show(true);
		base.DoHitShield();
	}

	protected override void DoReachTarget() {
		WitchStone.instance.Show(true);
		base.DoReachTarget();
	}
}
