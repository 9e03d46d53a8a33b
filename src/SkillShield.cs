/*
 * Shows a shield effect for a level-based time. It loops a strip animation and blinks in its
 * second half, then reports its end to SkillManager and destroys itself.
 */
using UnityEngine;

public class SkillShield : MonoBehaviour 
{
	float timer;
	float animationTimer;
	float blinkTimer;
	float ShieldDuration =10;
	float interval = 0.1f;
	float showTime=0.5f;
	float blinkTime = 0.1f;
	
	/// <summary>
	/// radius and position are public static values that other code can read; this class does not
	/// use them itself.
	/// </summary>
	public static float radius = 3.2f;
	public static Vector2 position = new Vector2(-3.4f,-1.9f);
	
	// Use this for initialization
	void Start ()
	{
		timer =0;
		animationTimer =0 ;
		blinkTimer =0 ;
		
		int level = PlayerPrefs.GetInt("shield_level");
		
		// Level 0 is saved back to prefs as 1 before use.
		if(level==0)
		{
			PlayerPrefs.SetInt("shield_level",1);
			level =1;
		}

		switch (level)
		{
		case 1:
			ShieldDuration = 7;
			break;
		case 2:
			ShieldDuration = 10;
			break;
		case 3:
			ShieldDuration = 13;
			break;
		case 4:
			ShieldDuration = 16;
			break;
		case 5:
			ShieldDuration = 19;
			break;
		case 6:
			ShieldDuration = 22;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		Animate();
		timer += Time.deltaTime;
		if(timer >= ShieldDuration)
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.shield);
			Destroy(gameObject);
		}
		
	}
	void Animate()
	{
		// Blinking follows the fraction of time left: at 7 s with the timer at 5.6, showTime is
		// 0.2, so each cycle shows for 0.2 s and hides for 0.1 s.
		if(timer > 0.5f*ShieldDuration)
		{
			showTime = (ShieldDuration - timer)/ShieldDuration;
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

		int tileX = 4; 
		int tileY = 1; 

		Vector2 size = new Vector2(1.0f / tileX, 1.0f / tileY);
		// The sheet has four columns, but uIndex only reaches 2 before the reset at 0.3 s, so only
		// offsets 0, 0.25 and 0.5 are used.
		int uIndex =   Mathf.FloorToInt( animationTimer/interval);
		int vIndex = 0;
		Vector2 offset = new Vector2(uIndex* size.x , 1.0f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset("_MainTex",offset);
		renderer.material.SetTextureScale("_MainTex",size);
		animationTimer += Time.deltaTime;
		if(animationTimer >= interval*3)
		{
			animationTimer = 0;
		}	
	}
}
