/*
 * Places a golem in one lane and attacks that lane. SetDirection puts it on the lane's enemy row
 * and records the matching swipe direction. Each Update asks EnemyManager to attack in that
 * direction, and each successful attack costs one charge until none remain. Between hits it bobs
 * around its lane, holding a hit frame for stunTime after each attack.
 */
using UnityEngine;

public class SkillGolem : MonoBehaviour 
{
	public static SkillGolem instance;
	
	int skillCount;
	InputManager.SwipeDirection direction;
	float animationTimer;
	
	Vector3 centerPosition;
	
	float speed;
	float stunTime = 0.5f;
	float accel = 7f;
	
	/// <summary>
	/// The default branch leaves the direction and y unchanged. centerPosition becomes the rest
	/// height the bobbing swings around.
	/// </summary>
	public void SetDirection(SkillManager.SkillDirection direction)
	{
		Vector3 boundPosition = transform.position;
		switch (direction) 
		{
		case SkillManager.SkillDirection.up:
			this.direction = InputManager.SwipeDirection.up;
			boundPosition.y = Enemy.startUp.y;
			break;
		case SkillManager.SkillDirection.mid:
			this.direction = InputManager.SwipeDirection.right;
			boundPosition.y = Enemy.startMid.y;
			break;
		case SkillManager.SkillDirection.down:
			this.direction = InputManager.SwipeDirection.down;
			boundPosition.y = Enemy.startDown.y;
			break;
		default:
			break;
		}
		transform.position = boundPosition;	
	
		centerPosition = boundPosition;
	}
	void Awake()
	{
		instance =this;
		SpriteAnimator.AnimateToIndex(renderer,3,1,1);
	}
	
	// Use this for initialization
	void Start () 
	{
		speed = 2;
		skillCount = 10;
		
		// Starting above stunTime makes the golem bob at once instead of beginning in the stunned
		// pose.
		animationTimer = stunTime+1;
		
		//Check Skill Level
		int level = PlayerPrefs.GetInt("golem_level");
		
		// Level 0 is only logged here. It and any level outside 1–6 keep 10 charges.
		if(level==0)
		{
			Debug.LogError("Skill level 0 was used");
		}
		
		
		switch (level)
		{
		case 1:
			skillCount = 5;
			break;
		case 2:
			skillCount = 7;
			break;
		case 3:
			skillCount = 9;
			break;
		case 4:
			skillCount = 12;
			break;
		case 5:
			skillCount = 15;
			break;
		case 6:
			skillCount = 18;
			break;
		}
	
	}
	
	void Update () 
	{	
		if(EnemyManager.instance.AttackEnemy(direction,true))
		{	
			SoundManager.instance.PlaySound(SoundManager.SoundType.skillGolem2);
			
			skillCount--;
			if(skillCount == 0)
			{
				SkillManager.instance.EndSkillEffect(SkillManager.Skills.golem);
				Destroy(gameObject);
			}
			
			animationTimer = 0;
			SpriteAnimator.AnimateToIndex(renderer,3,1,2);
		}	
		Animate();
	}
	void Animate()
	{
		// Speed accelerates toward centerPosition.y at 7 units per second squared, so the golem
		// overshoots and swings back like a spring around its lane.
		if(animationTimer > stunTime)
		{
			transform.position += new Vector3(0,speed * Time.deltaTime,0);
			if(transform.position.y >= centerPosition.y)
			{
				speed -= accel*Time.deltaTime;
			}
			else
			{
				speed += accel*Time.deltaTime;
			}
		}
		else
		{
			animationTimer += Time.deltaTime;
			if(animationTimer > stunTime)
			{
				SpriteAnimator.AnimateToIndex(renderer,3,1,1);
			}
		}		
	}
	public float GetGolemRight()
	{
		return transform.position.x + transform.localScale.x/2;
	}
}
