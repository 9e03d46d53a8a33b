/*
 * Plays a four-frame horizontal sprite loop for this enemy, slowed while the time or
 * vast-explosion skill is active.
 */
using UnityEngine;

public class DragonFire : Enemy {
	float animationTimer;
	float interval = 0.1f;
	// Update is called once per frame
	protected override void Animate()
	{
		int index = Mathf.FloorToInt(animationTimer/interval);
		// With a 0.1 s interval the index passes 4 at 0.4 s, and the clock restarts there.
		if (index > 3)
		{
			index = 0;
			animationTimer = 0;
		}
		SpriteAnimator.AnimateToIndex(renderer, 4, 1, index);
		animationTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
	}
}
