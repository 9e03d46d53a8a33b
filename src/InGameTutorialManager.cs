/*
 * Runs a one-time intro sequence as a step and sub-step state machine, advanced once per frame in
 * Update. Step 1 waits 2 s, plays the warp sound and shows the character and mage warps, then
 * waits 3 s. Step 2 shows four texts through tuObject, each replaced on a left click. Step 3 sends
 * the witch away, warps in the enemy, and after 4 s activates readyfight and destroys this
 * manager.
 */
using UnityEngine;

public class InGameTutorialManager : MonoBehaviour {
	public TutorialObject tuObject;
	public GameObject enemy,character,mage,magicBall,readyfight,characterWarp,mageWarp;
	public WitchTutorial witchTutorial;
	public GameObject enemyWarp;
	public AudioClip warpClip;
	
	private int tutorialStep;
	private int tutorialSubStep;
	private float timer;
	// Use this for initialization
	void Start () {
		// The flag is read before it is written, so only the first run sees 0; later runs activate
		// the fight objects directly and skip the tutorial.
		bool firstTimeToggle = PlayerPrefs.GetInt("tutorial")==0;
		PlayerPrefs.SetInt("tutorial",1);
		if(!firstTimeToggle)
		{
			enemy.SetActive(true);
			character.SetActive(true);
			mage.SetActive(true);
			magicBall.SetActive(true);
			readyfight.SetActive(true);
			Destroy(witchTutorial.gameObject);
			Destroy(gameObject);
		}
		tutorialStep = 1;
		tutorialSubStep = 1;
		timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		switch(tutorialStep)
		{
		case 1:
			switch(tutorialSubStep)
			{
			case 1:
				timer+=Time.deltaTime;
				if(timer>2f)
				{
					tutorialSubStep = 2;
					timer = 0f;
				}
				break;
			// Sub-steps that perform an action advance at once, so each of them lasts exactly one
			// frame.
			case 2:
				NGUITools.PlaySound(warpClip);
				characterWarp.SetActive(true);
				mageWarp.SetActive(true);
				tutorialSubStep = 3;
				break;
			case 3:
				timer+=Time.deltaTime;
				if(timer>3f)
				{
					tutorialStep = 2;
					tutorialSubStep=1;
					timer = 0f;
				}
				break;
			}
			break;
		case 2:
			switch(tutorialSubStep)
			{
			case 1:
				ShowText(0);
				tutorialSubStep = 2;
				break;
			case 2:
				// Odd sub-steps set a text for one frame and even ones wait for a click, so each
				// click moves on to the next text.
				if(Input.GetMouseButtonDown(0))
				{
					tutorialSubStep = 3;
					timer=0f;
				}
				break;
			case 3:
				SetText(1);
				tutorialSubStep = 4;
				break;
			case 4:
				if(Input.GetMouseButtonDown(0))
				{
					tutorialSubStep = 5;
					timer=0f;
				}
				break;
			case 5:
				SetText(2);
				tutorialSubStep = 6;
				break;
			case 6:
				if(Input.GetMouseButtonDown(0))
				{
					tutorialSubStep = 7;
					timer=0f;
				}
				break;
			case 7:
				SetText(3);
				tutorialSubStep = 8;
				break;
			case 8:
				if(Input.GetMouseButtonDown(0))
				{
					HideText();
					tutorialStep = 3;
					tutorialSubStep = 1;
					timer = 0f;
					witchTutorial.FlyAway();
				}
				break;
			}
			break;
		case 3:
			switch(tutorialSubStep)
			{
			case 1:
				NGUITools.PlaySound(warpClip);
				tutorialSubStep = 2;
				enemyWarp.SetActive(true);
				break;
			case 2:
				timer+=Time.deltaTime;
				if(timer > 4f)
				{
					readyfight.SetActive(true);
					Destroy(gameObject);
				}
				break;
			}
			break;
		}
	}
	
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
}
