/*
 * Shows a sharp-eye icon, plus a line placed at the character's attack x, for a level-based time.
 * Awake finds the two children, and Start places the line and picks the duration. Update loops the
 * icon's eight frames, blinks both children in the second half and ends the skill when time is up.
 * A permanent purchase checked through ShopManager makes it last indefinitely without blinking.
 */
using UnityEngine;

public class SkillSharpEye : MonoBehaviour 
{
	GameObject sharpEyeIcon;
	GameObject sharpEyeLine;
	float SharpEyeDuration =10;
	float timer;
	int tileX = 8;
	int tileY = 1;
	int frameCount =8;
	float interval = 0.1f;
	float animationTimer;
	float showTime;
	float blinkTime = 0.1f;
	float blinkTimer;
	bool isForeverSharpEye =false;
	
	void Awake()
	{
		// Both children must exist under these exact names, or reading .gameObject from a null
		// result throws.
		sharpEyeIcon = transform.Find("sharpEyeIcon").gameObject;
		sharpEyeLine = transform.Find("sharpEyeLine").gameObject;

	}
	// Use this for initialization
	void Start ()
	{		
		timer =0;
		animationTimer =0;
		blinkTimer =0 ;
		
		Vector3 newPosition = sharpEyeLine.transform.position;
		newPosition.x = CharacterControl.instance.GetAttackX();
		sharpEyeLine.transform.position = newPosition;

		//Check Skill Level
		int level = PlayerPrefs.GetInt("sharpeye_level");
		
		// Level 0 is only logged. It and any level outside 1–6 keep 10 s.
		if(level==0)
		{
			Debug.LogError("Skill level 0 was used");
		}
		
		switch (level)
		{
		case 1:
			SharpEyeDuration = 7;
			break;
		case 2:
			SharpEyeDuration = 10;
			break;
		case 3:
			SharpEyeDuration = 13;
			break;
		case 4:
			SharpEyeDuration = 16;
			break;
		case 5:
			SharpEyeDuration = 19;
			break;
		case 6:
			SharpEyeDuration = 22;
			break;
		}
		
		if(ShopManager.isForeverSharpEye())
		{
			isForeverSharpEye = true;
			// 1e12 seconds is far beyond any session, so the timer check never ends the effect.
			SharpEyeDuration = 1e12f;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer +=  Time.deltaTime;		
		if(timer >= SharpEyeDuration)
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.sharpEye);
			Destroy(gameObject);
		}
		
		animationTimer = SpriteAnimator.ContinuousAnimate(sharpEyeIcon.renderer, tileX,tileY,animationTimer,interval,frameCount);	
		if(!isForeverSharpEye)
			AnimateBlink();
	}
	void AnimateBlink()
	{
		// Blinking follows the fraction of time left: at 16 s with the timer at 12, each cycle
		// shows both children for 0.25 s and hides them for 0.1 s.
		if(timer >= SharpEyeDuration/2)
		{
			showTime = (SharpEyeDuration - timer)/SharpEyeDuration;
			if(blinkTimer < showTime)
			{
				sharpEyeIcon.renderer.enabled = true;
				sharpEyeLine.renderer.enabled = true;
			}
			else
			{
				sharpEyeIcon.renderer.enabled = false;
				sharpEyeLine.renderer.enabled = false;
			}	
			blinkTimer += Time.deltaTime;	
			if(blinkTimer >= (showTime + blinkTime))
			{
				blinkTimer = 0;
			}	
		}
		
		
		
	}
}
