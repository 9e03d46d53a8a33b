/*
 * Launches a projectile that moves right at 10 units per second. Once its x reaches
 * MageBall.enemyHitX it damages the enemy by a level-based percentage, spawns a hit effect and
 * destroys itself.
 */
using UnityEngine;

public class SkillFreeDamage : MonoBehaviour 
{
	float speed =10;
	int percentage =1;
	float animationTimer;
	bool isSpecialCase = false;
	
	// Use this for initialization
	void Start () 
	{
		//Check Skill Level
		int level = PlayerPrefs.GetInt("freedamage_level");
		
		// Level 0 is logged and treated as level 1, which gives 10 percent. Other levels outside
		// 1–6 keep the default of 1.
		if(level==0)
		{
			level =1;

			Debug.LogError("Skill level 0 was used");
		}

		switch (level)
		{
		case 1:
			percentage = 10;
			break;
		case 2:
			percentage = 13;
			break;
		case 3:
			percentage = 16;
			break;
		case 4:
			percentage = 19;
			break;
		case 5:
			percentage = 22;
			break;
		case 6:
			percentage = 25;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position += new Vector3(speed * Time.deltaTime,0,0);
		if(transform.position.x >= MageBall.enemyHitX)
		{
			EnemyControl.instance.AttackEnemyPercentage(percentage);
			EffectManager.instance.CreateEffect(transform.position,EffectManager.EffectName.TowerHitEffect);		
			// If SetSpecialCase was called, the hit does not report the skill's end to
			// SkillManager.
			if(!isSpecialCase)
				SkillManager.instance.EndSkillEffect(SkillManager.Skills.freeDamage);		
			Destroy(gameObject);
		}	
		animationTimer = SpriteAnimator.ContinuousAnimate(renderer, 4,1,animationTimer,0.1f,4);		
	}
	public void SetSpecialCase()
	{
		isSpecialCase = true;
	}
}
