/*
 * Holds a lightning strike on one enemy lane. SetDirection moves it to that lane's row and
 * publishes it through the static instance, and Start sets its lifetime from the saved level.
 * Update animates it, plays a second sound one second in, and ends the skill when the lifetime
 * runs out. In its second half it blinks, with a visible share that shrinks as time runs out.
 */
using UnityEngine;

public class SkillLightning : MonoBehaviour 
{
	public static SkillLightning instance;
	
	float showTime=0.5f;
	float blinkTime = 0.1f;
	float LightningDuration=10;
	
	float timer;
	float animationTimer;
	float interval = 0.1f;
	float blinkTimer;
	
	bool hasPlaySound = false;
	
	public void SetDirection(SkillManager.SkillDirection direction)
	{
		Vector3 boundPosition = transform.position;
		switch (direction) 
		{
		case SkillManager.SkillDirection.up:
			boundPosition.y = Enemy.startUp.y;
			break;
		case SkillManager.SkillDirection.mid:
			boundPosition.y = Enemy.startMid.y;
			break;
		case SkillManager.SkillDirection.down:
			boundPosition.y = Enemy.startDown.y;
			break;
		default:
			break;
		}
		transform.position = boundPosition;	
		instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		timer = 0;
		animationTimer =0 ;
		blinkTimer =0 ;
		
		int level = PlayerPrefs.GetInt("lightning_level");
		
		// Level 0 is written back to prefs as 1, so later reads also see level 1.
		if(level==0)
		{
			PlayerPrefs.SetInt("lightning_level",1);
			level =1;
		}

		switch (level)
		{
		case 1:
			LightningDuration = 5;
			break;
		case 2:
			LightningDuration = 8;
			break;
		case 3:
			LightningDuration = 11;
			break;
		case 4:
			LightningDuration = 14;
			break;
		case 5:
			LightningDuration = 17;
			break;
		case 6:
			LightningDuration = 20;
			break;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Animate();
		
		timer +=  Time.deltaTime;
		
		// hasPlaySound limits the second sound to a single play.
		if(!hasPlaySound && timer >= 1)
		{
			hasPlaySound = true;
			SoundManager.instance.PlaySound(SoundManager.SoundType.skillLightning2);
		}
		
		if(timer >= LightningDuration )
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.lighting);
			Destroy(gameObject);
		}
	}
	
	void Animate()
	{
		if(timer > 0.5f*LightningDuration)
		{
			showTime = (LightningDuration - timer)/LightningDuration;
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
		
		int tileX = 1; 
		int tileY = 4; 
		
		// The sheet is one column of four rows. vIndex runs 0, 1, 2 and resets at 0.3 s, giving y
		// offsets of 0.75, 0.5 and 0.25, the top three rows.
		Vector2 size = new Vector2(1.0f / tileX, 1.0f / tileY);
		int uIndex = 0;
		int vIndex =(Mathf.FloorToInt( animationTimer/interval));
		Vector2 offset = new Vector2(uIndex* size.x , 1.0f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset("_MainTex",offset);
		renderer.material.SetTextureScale("_MainTex",size);
		animationTimer += Time.deltaTime;
		if(animationTimer >= interval*3)
		{
			animationTimer = 0;
		}	
	}
	
	/// <summary>
	/// getUpBound and getDownBound give a band reaching one tenth of the object's height above and
	/// below its centre.
	/// </summary>
	public float getUpBound()
	{
		return transform.position.y + (transform.localScale.y/10); 
	}
	public float getDownBound()
	{
		return transform.position.y - (transform.localScale.y/10); 
	}
}
