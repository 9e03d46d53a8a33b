/*
 * Animates a four-frame horizontal sprite sheet by shifting the texture offset, with the animation
 * clock slowed while the time or vastExplosion skill is active.
 */
using UnityEngine;

public class EnemyHadouken : Enemy
{
	private const float interval = 0.1f;
	
	float animationTimer = 0f;
	
	int tileX = 4;
	int tileY = 1;
	int picCount = 4;
	
	override protected void Animate()
	{
		animationTimer += Time.deltaTime * ((
			SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||
			SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))
			?SkillSlow.NewTimeScale
			:1f);
		
		// The clock wraps at 0.3 seconds, and rounding picks the frame: a timer of 0.26 gives
		// frame 3, or column offset 0.75.
		if(animationTimer>=interval*(picCount-1))
			animationTimer = 0f;
		
		Vector2 uvAnimationTile = new Vector2 (1.0f / tileX, 1.0f / tileY);
		int frame = Mathf.RoundToInt(animationTimer / interval);
		int column = frame;
		int row = 0;
		Vector2 uvOffset = new Vector2 (column * uvAnimationTile.x, 1.0f -
		                                uvAnimationTile.y - row * uvAnimationTile.y);
		renderer.material.SetTextureOffset ("_MainTex", uvOffset);
		renderer.material.SetTextureScale ("_MainTex", uvAnimationTile);
	}
}
