/*
 * Heals the character once in Start by a percentage from the saved heal level. It then plays a
 * five-frame animation a single time, reports the end of the heal skill and destroys itself.
 */
using UnityEngine;

public class SkillHeal : MonoBehaviour 
{
	float interval = 0.1f;
	int tileX = 5;
	int tileY = 1;
	int frameCount =5;
	float healPercent =30;
	float animationTimer;
	bool isRegression =false;
	bool isDefeatEnemy = false;
	bool isDefeatBoss = false;
	
	// Use this for initialization
	void Start () 
	{
		animationTimer = 0;
		SoundManager.instance.PlaySound(SoundManager.SoundType.skillHeal);

		//Check Skill Level
		
		int level = PlayerPrefs.GetInt("heal_level");
		
		// Level 0 is only logged. It and any level outside 1–6 keep the 30 percent default.
		if(level==0)
		{
			Debug.LogError("Skill level 0 was used");
		}
		
		switch (level)
		{
		case 1:
			healPercent = 10;
			break;
		case 2:
			healPercent = 15;
			break;
		case 3:
			healPercent = 20;
			break;
		case 4:
			healPercent = 25;
			break;
		case 5:
			healPercent = 30;
			break;
		case 6:
			healPercent = 35;
			break;
		}
		
		// The Set methods matter only if called before Start runs. Checked in this order,
		// defeat-boss (100) overrides defeat-enemy (10), which overrides regression (5), and any
		// of them overrides the level value.
		if(isRegression)
		{
			healPercent = 5;
		}
		if(isDefeatEnemy)
		{
			healPercent = 10;
		}
		if(isDefeatBoss)
		{
			healPercent = 100;
		}

		CharacterControl.instance.Heal(healPercent);
	}
	
	// Update is called once per frame
	void Update () 
	{
		Animate();
	}
	void Animate()
	{
		animationTimer = SpriteAnimator.OneTimeAnimate(renderer, tileX,tileY,animationTimer,interval,frameCount);
		// At 0.1 s per frame over 5 frames, the effect ends after about 0.5 s.
		if(animationTimer >= interval*frameCount)
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.heal);
			Destroy(gameObject);
		}
	}
	public void SetRegression()
	{
		isRegression = true;
	}
	public void SetDefeatEnemy()
	{
		isDefeatEnemy = true;
	}
	public void SetDefeatBoss()
	{
		isDefeatBoss = true;
	}
}
