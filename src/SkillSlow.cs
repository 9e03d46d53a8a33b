/*
 * Runs the time skill's visual for a level-based duration, blinking in the second half and cycling
 * a seven-column strip, then reports the end of the time skill. NewTimeScale is a static query
 * that returns the slowdown value for whichever skills are active.
 */
using UnityEngine;

public class SkillSlow : MonoBehaviour 
{
	const float interval = 0.1f;
	const int xTile = 7;
	const int yTile = 1;
	
	float SlowDuration=10;
	float showTime=0.5f;
	float blinkTime = 0.1f;	
	
	float timer ;
	float animationTimer;
	float blinkTimer;

	public static float NewTimeScale
	{
		get
		{
			// Checked in order: the time skill gives 0.5, otherwise vast explosion gives its
			// stopTimeScale, otherwise 0. The time skill wins when both are active.
			if(SkillManager.instance.isUsingSkill(SkillManager.Skills.time))
			{
				return 0.5f;
			}
			else if(SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))
			{
				return SkillVastExplosion.stopTimeScale;
			}
			else
			{
				return 0;
			}
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		timer =0;
		animationTimer =0 ;
		
		SoundManager.instance.PlaySound(SoundManager.SoundType.skillTime);
		
		//Check Skill Level
		int level = PlayerPrefs.GetInt("time_level");
		
		// Level 0 is saved back to prefs as 1.
		if(level==0)
		{
			PlayerPrefs.SetInt("time_level",1);
			level =1;	
		}
		
		switch (level)
		{
		case 1:
			SlowDuration = 5;
			break;
		case 2:
			SlowDuration = 8;
			break;
		case 3:
			SlowDuration = 11;
			break;
		case 4:
			SlowDuration = 14;
			break;
		case 5:
			SlowDuration = 17;
			break;
		case 6:
			SlowDuration = 20;
			break;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		Animate();
		timer +=  Time.deltaTime;
		if(timer >= SlowDuration)
		{	
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.time);	
			Destroy(gameObject);
		}

	}
	void Animate()
	{
		// Blinking follows the fraction of time left: at 10 s with the timer at 9, each cycle
		// shows for 0.1 s and hides for 0.1 s.
		if(timer > 0.5f*SlowDuration)
		{
			showTime = (SlowDuration - timer)/SlowDuration;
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
		
		// Each column is 1/7 wide. The reset at 0.3 s limits uIndex to 0–2, so only the first
		// three columns appear.
		Vector2 size = new Vector2(1.0f / xTile, 1.0f / yTile);
		int uIndex = Mathf.FloorToInt(animationTimer/interval);
		int vIndex = 0;
		Vector2 offset = new Vector2(uIndex* size.x , 1.0f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset("_MainTex",offset);
		renderer.material.SetTextureScale("_MainTex",size);
		animationTimer += Time.deltaTime;
		if(animationTimer >= 0.3f)
		{
			animationTimer = 0;
		}	
	}
}
