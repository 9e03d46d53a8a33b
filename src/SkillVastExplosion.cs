/*
 * Plays a three-phase explosion driven by timers in Update. A drop falls across the screen, then
 * an explosion grows while the camera shakes, then the explosion fades and the object destroys
 * itself. The skill's end is reported unless SetSpecialCase was called.
 */
using UnityEngine;

public class SkillVastExplosion : MonoBehaviour 
{
	const float dropTime = 0.3f;
	const float explosionTime = 1f;
	const float fadeTime = 1.4f;
	
	public static float stopTimeScale = 0.05f;
	
	GameObject drop;
	GameObject explosion;
	float dropTimer;
	float explosionTimer;
	float fadeTimer;
	
	GameObject mainCamera;
	float shakeTimer;
	
	bool isSpecialCase = false;

	void Awake()
	{
		drop = transform.FindChild("drop").gameObject;
		explosion = transform.FindChild("explosion").gameObject;
		
		mainCamera = GameObject.Find("Main Camera");
		
		SoundManager.instance.PlaySound(SoundManager.SoundType.skillVast);
	}
	
	// Use this for initialization
	void Start ()
	{
		dropTimer =0;
		explosionTimer =0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if(dropTimer < dropTime)
		{
			// The drop falls from y 13 to -13 in 0.3 s, then snaps to the end point so a long
			// final frame cannot leave it short.
			drop.transform.position = Vector3.Lerp(new Vector3(0,13,0),new Vector3(0,-13,0),dropTimer/dropTime);
			dropTimer += Time.deltaTime;
			if(dropTimer >= dropTime)
			{
				drop.transform.position = new Vector3(0,-13,0);
			}
			
		}
		else if(explosionTimer < explosionTime)
		{
			// The explosion scales from 1 to 30 over 1 s. DestroyExplosion runs once, on the frame
			// the timer crosses 1 s.
			explosion.transform.localScale = Vector3.Lerp(new Vector3(1,1,0),new Vector3(30,30,0),explosionTimer/explosionTime);
			
			explosionTimer += Time.deltaTime;
			
			if(explosionTimer >= explosionTime)
			{
				EnemyManager.instance.DestroyExplosion();
			}
			
			
			shakeTimer += Time.deltaTime;
			// The camera alternates between +0.15 and -0.15 every 0.05 s. On the reset frame it
			// stays where it was.
			if(shakeTimer <=0.05f)
			{
				mainCamera.transform.position = new Vector3(0.15f,0.15f,-101);
			}
			else if(shakeTimer <=0.1f)
			{
				mainCamera.transform.position = new Vector3(-0.15f,-0.15f,-101);
			}
			else
			{
				shakeTimer =0;
			}
		}
		else if(fadeTimer < fadeTime)
		{
			// The camera returns to its rest position before the explosion fades from gray to
			// clear over 1.4 s.
			mainCamera.transform.position = new Vector3(0,0,-101);
			explosion.renderer.material.color = Color.Lerp(Color.gray,Color.clear,fadeTimer/fadeTime);
			fadeTimer += Time.deltaTime;
		}
		else
		{
			if(!isSpecialCase)
				SkillManager.instance.EndSkillEffect(SkillManager.Skills.vastExplosion);	
			Destroy(gameObject);
		}
	
	}
	public void SetSpecialCase()
	{
		isSpecialCase = true;
	}
}
