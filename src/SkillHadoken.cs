/*
 * Hands out a limited number of balls one at a time. Awake loads the ball prefab and sets the
 * count from the saved level, Start spawns the first ball, and each EndBall either spawns the next
 * ball or ends the skill. Update throws whichever ball the player presses.
 */
using UnityEngine;

public class SkillHadoken : MonoBehaviour 
{
	public static SkillHadoken instance;
	
	int count;
	GameObject hadokenBall;
	GameObject go;
	
	void Awake()
	{
		instance = this;
		
		count = 2;
		hadokenBall = Resources.Load("Prefab/HadokenBall") as GameObject;	
		
		int level = PlayerPrefs.GetInt("hadoken_level");
		
		if(level==0)
		{
			Debug.LogError("Skill level 0 was used");
		}
		switch (level)
		{
		case 1:
			count = 2;
			break;
		case 2:
			count = 3;
			break;
		case 3:
			count = 4;
			break;
		case 4:
			count = 5;
			break;
		case 5:
			count = 6;
			break;
		case 6:
			count = 7;
			break;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		go = Instantiate(hadokenBall) as GameObject;
		go.GetComponent<HadokenBall>().SetSkillHadoken(this);
		go.name = "hadokenBall";
		
		// count includes this first ball. At level 1, count goes from 2 to 1 here, the next
		// EndBall spawns the second ball and drops it to 0, and the one after that ends the skill.
		count--;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(InputManager.instance.isDown)
		{
			GameObject currentGo = InputManager.instance.GetCurrentGO();
			if(currentGo != null)
			{
				// This check matches the name assigned at spawn time, so the two names must stay
				// in step.
				if(currentGo.name == "hadokenBall")
				{
					currentGo.GetComponent<HadokenBall>().ThrowBall();
				}
			}
		}
	}
	public void EndBall()
	{
		if(count<=0)
		{
			SkillManager.instance.EndSkillEffect(SkillManager.Skills.hadoken);
			Destroy(gameObject);
		}
		else
		{
			go = Instantiate(hadokenBall) as GameObject;
			go.GetComponent<HadokenBall>().SetSkillHadoken(this);
			go.name = "hadokenBall";
			
			count--;	
		}
	}
	/// <summary>
	/// GetRight and GetLeft read the most recently spawned ball.
	/// </summary>
	public float GetRight()
	{
		return go.GetComponent<HadokenBall>().GetRight();
	}
	public float GetLeft()
	{
		return go.GetComponent<HadokenBall>().GetLeft();
	}
}
