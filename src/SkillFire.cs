/*
 * Runs a timed fire effect. Start picks a lifetime in seconds from the saved fire level, and
 * Update counts time, loops a five-frame sprite and blinks the renderer in the second half. When
 * the time is up it tells SkillManager the fire skill ended and destroys itself.
 */
using UnityEngine;

public class SkillFire : MonoBehaviour 
{
	float FireDuration=10;
	float showTime=0.5f;
	float blinkTime = 0.1f;
	
	float timer ;
	float animationTimer;
	float blinkTimer;
	
	// Use this for initialization
	void Start () 
	{
		timer =0;
		animationTimer =0 ;
		blinkTimer =0 ;
		
		//Check Skill Level

		int level = PlayerPrefs.GetInt("fire_level");
		
		// A stored level of 0 is logged and treated as level 1, which gives 7 s. Levels above 6
		// keep the 10 s default.
		if(level==0)
		{
			level =1;

			Debug.LogError("Skill level 0 was used");
		}


		switch (level)
		{
		case 1:
			FireDuration = 7;
			break;
		case 2:
			FireDuration = 10;
			break;
		case 3:
			FireDuration = 13;
			break;
		case 4:
			FireDuration = 15;
			break;
		case 5:
			FireDuration = 18;
			break;
		case 6:
			FireDuration = 21;
			break;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;
		if(timer >= FireDuration)
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.fire);
			Destroy(gameObject);
		}
		
		AnimateBlink();
		animationTimer = SpriteAnimator.ContinuousAnimate(renderer, 5,1,animationTimer,0.1f,5);	
	}
	void AnimateBlink()
	{
		// Blinking starts halfway through. The visible share of each cycle is the fraction of time
		// left: with 10 s and timer at 8, showTime is 0.2, so the sprite shows for 0.2 s and hides
		// for 0.1 s before blinkTimer resets.
		if(timer > 0.5f*FireDuration)
		{
			showTime = (FireDuration - timer)/FireDuration;
			if(blinkTimer < showTime)
			{
				renderer.enabled = true;
			}
			else
			{
				renderer.enabled = false;
			}	
			blinkTimer += Time.deltaTime;	
			if(blinkTimer >= (showTime + blinkTime))
			{
				blinkTimer = 0;
			}	
		}
	}
	
}
