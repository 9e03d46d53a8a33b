/*
 * Runs the scripted tutorial as a frame-by-frame state machine keyed on a step and a substep.
 * Update moves through timed waits, mouse clicks and enemy spawns through EnemyManager. Text and
 * the teacher figure go through the TutorialObject cached in Awake. Several steps cannot leave on
 * their own; they loop until gameplay code calls HitEnemy, ChargeLevel, ShootBall or
 * ActivateSkill, each of which bumps the step and resets the substep and timer. The final step
 * loads another scene.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; the last TutorialManager to wake overwrites it, and other scripts reach
	/// the tutorial through it.
	/// </summary>
	public static TutorialManager instance;
	
	public GameObject tutorialHand;
	
	public GameObject tutorialObject;
	/// <summary>
	/// Cached in Awake from tutorialObject, which must carry a TutorialObject component; every text
	/// and teacher call goes through it.
	/// </summary>
	private TutorialObject tuObject;
	
	public GameObject tutorialHandHold;
	
	public TutorialShakeScreen shake;
	
	public GameObject exclamation;
	public GameObject charge1;
	public GameObject charge2;
	public GameObject charge3;
	
	public GameObject EnemyWarp;
	
	public GameObject playerWarpOut;
	
	public GameObject mageWarpOut;
	
	public GameObject arrowTutorial;
	
	/// <summary>
	/// Main stage, running from -5 up to 10: the negative steps are the intro and warp-in, 0 to 9
	/// are the lessons and 10 is the ending. Every step change resets the substep to 1.
	/// </summary>
	private int tutorialStep;
	
	private int tutorialSubStep;
	
	/// <summary>
	/// Set true once the warp-in wait at step -4 finishes; nothing in this class clears it after
	/// Awake.
	/// </summary>
	public bool enemySpawned;
	
	public AudioClip earthquake;
	
	public AudioClip warpClip;
	
	private void Awake()
	{
		instance = this;		
		
		tuObject = tutorialObject.GetComponent<TutorialObject>();
		
		enemySpawned = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		tutorialStep = -5;
		
		tutorialSubStep = 1;
		
		timer = 0;
	}
	
	/// <summary>
	/// One timer shared by every step; each transition that starts a timed wait resets it to 0, or
	/// time left over from the previous wait would shorten the next one.
	/// </summary>
	private float timer;
	
	/// <summary>
	/// Holds the object made at step 0 so that substep 3 can destroy it.
	/// </summary>
	private GameObject handHold;
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame runs only the case for the current step and substep, and a change takes
		// effect next frame, so a single click cannot skip two texts.
		switch(tutorialStep)
		{
		case -5:
			switch(tutorialSubStep)
			{
			case 1:
				timer += Time.deltaTime;
				if(timer > 0.5f)
				{
					tutorialSubStep = 2;
					ShowText(10);
					timer = 0;
				}
				break;
			case 2:
				timer += Time.deltaTime;
				// The timer keeps counting from 0 after the 0.5 s delay, so clicks in the first
				// second after the intro text appears are ignored.
				if(Input.GetMouseButtonDown(0) && timer >= 1.0f)
				{
					timer = 0;
					tutorialSubStep = 3;
					SetText(11);
				}
				break;
			case 3:
				{
					if(Input.GetMouseButtonDown(0))
					{
						tutorialSubStep = 4;
						SetText(12);
					}
				}
				break;
			case 4:
				{
					if(Input.GetMouseButtonDown(0))
					{
						tutorialSubStep = 5;
						SetText(13);
					}
				}
				break;
			case 5:
				{
					if(Input.GetMouseButtonDown(0))
					{
						tutorialSubStep = 6;
						SetText(14);
					}
				}
				break;
			case 6:
				{
					if(Input.GetMouseButtonDown(0))
					{
						tutorialSubStep = 7;
						SetText(15);
					}
				}
				break;
			case 7:
				{
					if(Input.GetMouseButtonDown(0))
					{
						// HideText only hides the teacher; the next ShowText brings it back with
						// new text.
						HideText();	
						tutorialSubStep = 1;
						tutorialStep = -4;
						timer = 0;
					}
				}
				break;
			}
			break;
		case -4:
			switch(tutorialSubStep)
			{
			case 1:
				// The warp-in plays its sound, calls WizardTutorial.instance.Attack and activates
				// EnemyWarp once, then substep 2 waits 3 s before the lessons start.
				NGUITools.PlaySound(warpClip);
				WizardTutorial.instance.Attack();
				EnemyWarp.SetActive(true);
				tutorialSubStep = 2;		
				break;
			case 2:
				timer += Time.deltaTime;
				if(timer > 3)
				{
					tutorialStep = -3;
					tutorialSubStep = 1;
					timer = 0;
					enemySpawned = true;
				}
				break;
			}
			break;
		case -3:
			switch(tutorialSubStep)
			{
			case 1:
				ShowText(16);
				tutorialSubStep = 2;
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					tutorialSubStep = 3;
					SetText(17);
				}
				break;
			case 3:
				if(Input.GetMouseButtonDown(0))
				{
					// No HideText here, so the teacher stays visible and step 0 only swaps its
					// text with SetText.
					tutorialStep = 0;
					tutorialSubStep = 1;
					timer = 0;
				}
				break;
			}
			break;
		case 0:
			switch(tutorialSubStep)
			{
			case 1:	
				// The hold object lives for a little over 3 s, then substep 3 destroys it and
				// moves to step 1.
				handHold = Instantiate(tutorialHandHold) as GameObject;
				SetText(0);
				tutorialSubStep = 2;
				break;	
			case 2:
				timer+= Time.deltaTime;
				if(timer>3.0f)
				{
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				tutorialStep = 1;
				tutorialSubStep = 1;
				timer = 0;
				Destroy(handHold.gameObject);
				break;
			}			
			break;
			
		// Steps 1 to 3 loop the same way: show a hand and text, wait for a click, wait 2 s, spawn
		// one enemy (H, M, then L for steps 1, 2, 3), wait 3 s, then repeat. Only HitEnemy leaves
		// the loop.
		case 1:
			switch(tutorialSubStep)
			{
			case 1:	
				charge1.SetActive(false);
				charge2.SetActive(false);
				charge3.SetActive(false);
				// The hand travels from start to end through TutorialHand.SetMovement: upward here
				// (y -1.5 to 1.5), left to right in step 2 and downward in step 3.
				CreateHand(new Vector3(1.5f,-1.5f,-90),new Vector3(1.5f,1.5f,-90));
				SetText(1);
				tutorialSubStep = 2;
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();	
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 2.0f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 4;
					timer = 0;				
				}				
				break;
			case 4:
				timer += Time.deltaTime;
				if(timer > 3.0f)
				{
					tutorialSubStep = 1;
					timer = 0;
					// Step 1 shows the teacher again here, and substep 1 creates a new hand at
					// once; steps 2 and 3 instead wait 2 s in substep 1 before doing both.
					ShowText(1);
				}
				break;
			};
			break;
		case 2:
			switch(tutorialSubStep)
			{
			case 1:	
				// The charge markers are switched off on every frame of this wait; only step 4
				// turns them on.
				charge1.SetActive(false);
				charge2.SetActive(false);
				charge3.SetActive(false);
				timer += Time.deltaTime;
				if(timer > 2.0f)
				{
					tutorialSubStep = 2;
					CreateHand(new Vector3(-1.5f,-0.5f,-90),new Vector3(1.5f,-0.5f,-90));
					ShowText(2);				
				}
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();	
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 2.0f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 4;
					timer = 0;				
				}
				break;
			case 4:
				timer += Time.deltaTime;
				if(timer > 3.0f)
				{
					tutorialSubStep = 1;
					timer = 0;
				}
				break;
			}
			break;
		case 3:
			switch(tutorialSubStep)
			{
			case 1:	
				charge1.SetActive(false);
				charge2.SetActive(false);
				charge3.SetActive(false);
				timer += Time.deltaTime;
				if(timer > 2.0)
				{
					tutorialSubStep = 2;
					CreateHand(new Vector3(1.5f,0.5f,-90),new Vector3(1.5f,-2.5f,-90));
					ShowText(3);	
				}
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 4;
					timer = 0;				
				}
				break;
			case 4:
				timer += Time.deltaTime;
				if(timer > 3.0)
				{
					tutorialSubStep = 1;
					timer = 0;
				}
				break;
			}
		break;
		// Step 4 shows the three charge markers, then spawns enemies in a fixed cycle until
		// ChargeLevel reports level 1 or more. Timing after the click: H at 2, 3.5 and 5 s, M at
		// 7, 9 and 11 s, L at 13, 15 and 17 s. Substep 12 then returns to 3, so the next H comes
		// at 19 s, giving one nine-enemy cycle every 17 s.
		case 4:
			switch(tutorialSubStep)
			{
			case 1:
				charge1.SetActive(true);
				charge2.SetActive(true);
				charge3.SetActive(true);
				tutorialSubStep = 2;
				ShowText(4);
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 1)
				{
					tutorialSubStep = 4;
					timer = 0;				
				}
				break;
			case 4:
				timer += Time.deltaTime;
				if(timer > 1)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 5;
					timer = 0;				
				}
				break;
			case 5:
				timer += Time.deltaTime;
				if(timer > 1.5)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 6;
					timer = 0;				
				}
				break;
			case 6:
				timer += Time.deltaTime;
				if(timer > 1.5)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 7;
					timer = 0;				
				}
				break;
			case 7:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 8;
					timer = 0;				
				}
				break;
			case 8:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 9;
					timer = 0;				
				}
				break;
			case 9:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 10;
					timer = 0;				
				}
				break;
			case 10:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 11;
					timer = 0;				
				}
				break;
			case 11:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 12;
					timer = 0;				
				}
				break;
			case 12:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 3;
					timer = 0;				
				}
				break;
			}
			break;
		// Steps 5, 6 and 8 idle in substep 2 with the text up until ShootBall or ActivateSkill
		// moves them on; the arrow is shown for the shot steps and hidden afterward.
		case 5:
			switch(tutorialSubStep)
			{
			case 1:
				arrowTutorial.SetActive(true);
				ShowText(5);
				tutorialSubStep = 2;
				break;
			case 2:
				break;
			}
			break;
		case 6:
			switch(tutorialSubStep)
			{
			case 1:
				arrowTutorial.SetActive(false);
				SetText(6);
				tutorialSubStep = 2;
				break;
			case 2:
				break;
			}
			break;
		// Same spawn cycle as step 4, but leaving it needs a ChargeLevel call of 5 or more.
		case 7:
			switch(tutorialSubStep)
			{
			case 1:
				SetText(7);
				tutorialSubStep = 2;
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();
					tutorialSubStep = 3;
					timer = 0;
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 1.0f)
				{
					tutorialSubStep = 4;
					timer = 0;				
				}
				break;
			case 4:
				timer += Time.deltaTime;
				if(timer > 1.0f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 5;
					timer = 0;				
				}
				break;
			case 5:
				timer += Time.deltaTime;
				if(timer > 1.5f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 6;
					timer = 0;				
				}
				break;
			case 6:
				timer += Time.deltaTime;
				if(timer > 1.5f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);	
					tutorialSubStep = 7;
					timer = 0;				
				}
				break;
			case 7:
				timer += Time.deltaTime;
				if(timer > 2f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 8;
					timer = 0;				
				}
				break;
			case 8:
				timer += Time.deltaTime;
				if(timer > 2f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 9;
					timer = 0;				
				}
				break;
			case 9:
				timer += Time.deltaTime;
				if(timer > 2f)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);	
					tutorialSubStep = 10;
					timer = 0;				
				}
				break;
			case 10:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 11;
					timer = 0;				
				}
				break;
			case 11:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 12;
					timer = 0;				
				}
				break;
			case 12:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.L);	
					tutorialSubStep = 3;
					timer = 0;				
				}
				break;
			}
			break;
		case 8:
			switch(tutorialSubStep)
			{
			case 1:
				arrowTutorial.SetActive(true);
				ShowText(8);
				tutorialSubStep = 2;
				break;
			case 2:
				break;
			}
			break;
		case 9:
			switch(tutorialSubStep)
			{
			case 1:
				arrowTutorial.SetActive(false);
				SetText(9);
				tutorialSubStep = 2;
				break;
			case 2:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();
					
					tutorialStep = 10;
					tutorialSubStep = 1;
					timer = 0;
				}
				break;
			}
			break;
		// Ending: a 1 s pause, then the earthquake sound and screen shake, an exclamation for 2 s,
		// two click-through texts, and finally the player and mage warp-out objects appear.
		case 10:
			switch(tutorialSubStep)
			{
			case 1:
				timer += Time.deltaTime;
				if(timer > 1)
				{
					NGUITools.PlaySound(earthquake);
					timer = 0;
					tutorialSubStep = 2;
					shake.ShakeScreen();
				}
				break;
			case 2:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					timer = 0;
					tutorialSubStep = 3;
				     exclamation.SetActive(true);
				}
				break;
			case 3:
				timer += Time.deltaTime;
				if(timer > 2)
				{
					timer = 0;
					tutorialSubStep = 4;
					ShowText(18);
					exclamation.SetActive(false);
				}
				break;
			case 4:
				{
					if(Input.GetMouseButtonDown(0))
					{
						timer = 0;
						tutorialSubStep = 5;
						SetText(19);
					}
				}
				break;
			case 5:
				{
					if(Input.GetMouseButtonDown(0))
					{
						HideText();
						NGUITools.PlaySound(warpClip);
						playerWarpOut.SetActive(true);
						mageWarpOut.SetActive(true);
						timer = 0;
						tutorialSubStep = 6;
					}
				}
				break;
			case 6:
				{
					timer += Time.deltaTime;
					if(timer > 2)
					{
						// Loads the scene with build index 2 once the warp-out has had 2 s.
						Application.LoadLevel(2);
					}
				}
				break;
			}
			break;
		}
	}
	
	/// <summary>
	/// Each call makes a new hand object; this class keeps no reference to it.
	/// </summary>
	private void CreateHand(Vector3 start, Vector3 end)
	{
		GameObject hand = Instantiate(tutorialHand) as GameObject;
		hand.GetComponent<TutorialHand>().SetMovement(start,end);
	}
	
	/// <summary>
	/// ShowText also shows the teacher. SetText only swaps text and is used while the teacher is
	/// already visible.
	/// </summary>
	private void ShowText(int textIndex)
	{
		tuObject.ShowText(textIndex);
		tuObject.ShowTeacher(true);
	}
	
	private void SetText(int textIndex)
	{
		tuObject.ShowText(textIndex);
	}
	
	private void HideText()
	{
		tuObject.ShowTeacher(false);
	}
	
	/// <summary>
	/// Any step below 4 advances by one per call, so each of steps 1 to 3 ends after a single hit;
	/// from step 4 on, hits are ignored.
	/// </summary>
	public void HitEnemy()
	{
		if(tutorialStep < 4)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;
		}
	}
	
	public int GetTutorialStep()
	{
		return tutorialStep;
	}
	
	/// <summary>
	/// Only step 4 (level 1 or more) and step 7 (level 5 or more) react; for example, level 3 at
	/// step 7 changes nothing.
	/// </summary>
	public void ChargeLevel(int chargeLevel)
	{
		if(tutorialStep == 4 && chargeLevel >= 1)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;
		}
		else if(tutorialStep == 7 && chargeLevel >= 5)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;
		}
	}
	
	/// <summary>
	/// Works like ChargeLevel one step later: step 5 needs a shot of level 1 or more, step 8 needs
	/// level 5 or more, and other steps ignore the call.
	/// </summary>
	public void ShootBall(int chargeLevel)
	{
		if(tutorialStep == 5 && chargeLevel >= 1)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;
		}
		else if(tutorialStep == 8 && chargeLevel >= 5)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;			
		}
	}
	
	/// <summary>
	/// Only step 6 reacts, moving on to step 7.
	/// </summary>
	public void ActivateSkill()
	{
		if(tutorialStep == 6)
		{
			tutorialStep++;
			tutorialSubStep = 1;
			timer = 0;			
		}
	}
}
