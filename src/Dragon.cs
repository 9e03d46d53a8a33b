/*
 * Runs the dragon's tackle as four timed phases that Update advances. The head slides back, then
 * the body dashes from right to left. Next the body, shrunk and mirrored, flies from left to right
 * at z 5, and finally the head slides out again before BossResume gives control back. DoTackle
 * starts the sequence and returns the wait time, and BlockTackle lets the player stop the hit
 * during the dash.
 */
using UnityEngine;

public class Dragon : MonoBehaviour {

	public static Dragon instance;

	public enum State{none = 0,shorten = 1,dash = 2,fly = 3,lengthen = 4};
	private State state;

	public GameObject DragonHead;

	private bool isTackling;

	private float shortenTimeSpeed = 0.6f;
	private float dashTimeSpeed = 1.5f;
	private float flyTimeSpeed = 2f;

	private Vector3 startHead = Vector3.zero;
	private Vector3 hideHead = new Vector3(5,0,0);

	private Vector3 startDash = new Vector3(20,5,0);
	private Vector3 endDash = new Vector3(-20,5,0);
	private Vector3 originalSize = new Vector3(3.5f,1,1.75f);
	private Vector3 flySize = new Vector3(-0.7f,0.35f,0.35f);

	private Vector3 flyFrom = new Vector3(-12,2,5);
	private Vector3 flyTo = new Vector3(12,0,5);

	private float timer;

	private bool hasAttack;

	private int tackleAtk = 1;

	void Awake(){
		instance = this;
		isTackling = false;
		state = State.none;
		hasAttack = false;
	}

	// Update is called once per frame
	void Update () {
		
		if (isTackling) {
			
			switch(state){
			case State.shorten:
				DragonHead.transform.position = Vector3.Lerp(startHead,hideHead,timer / shortenTimeSpeed);
				if(timer > shortenTimeSpeed){
					DragonHead.transform.position = hideHead;
					state = State.dash;
					timer = 0;
				}
				
				break;
			case State.dash:
				
				transform.position = Vector3.Lerp(startDash,endDash,timer / dashTimeSpeed);
				// This is the time at which the dash reaches x = -2: |20 + 2| * 1.5 / 40 = 0.825
				// seconds.
				float hitTime = Mathf.Abs(startDash.x + 2) * dashTimeSpeed / Mathf.Abs(endDash.x - startDash.x);
				if(!hasAttack && timer > hitTime){
					hasAttack = true;
					CharacterControl.instance.Hit(tackleAtk);
				}
				
				if(timer > dashTimeSpeed){
					state = State.fly;
					timer = 0;
					// The negative x scale mirrors the body for the flight back.
					transform.localScale = flySize;
				}
				
				break;
			case State.fly:
				
				transform.position = Vector3.Lerp(flyFrom,flyTo,timer / flyTimeSpeed);
				
				if(timer > flyTimeSpeed){
					timer = 0;
					state = State.lengthen;
					transform.localScale = originalSize;
					// Restores the size and puts the body back at the dash start before the head
					// slides out again.
					transform.position = startDash;
				}
				break;
			case State.lengthen:

				DragonHead.transform.position = Vector3.Lerp(hideHead,startHead,timer / shortenTimeSpeed);
				if(timer > shortenTimeSpeed){
					DragonHead.transform.position = startHead;
					state = State.none;
					timer = 0;
					isTackling = false;
					EnemyControl.instance.BossResume();
				}
				break;
			}
			
			timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		}
	}

	public float DoTackle(){
		isTackling = true;
		timer = 0;
		state = State.shorten;
		hasAttack = false;
		
		float waitTime = 4.5f;
		
		return waitTime;
	}
	
	public bool BlockTackle(){

		// The block opens once the dash passes x = 1.8, at |20 - 1.8| * 1.5 / 40 = 0.6825 seconds,
		// which is about 0.14 seconds before the hit at 0.825. Setting hasAttack here stops that
		// hit from landing.
		float blockOpenTime = Mathf.Abs(startDash.x - 1.8f) * dashTimeSpeed / Mathf.Abs(endDash.x - startDash.x);
		if (state == State.dash && timer > blockOpenTime && !hasAttack) {
			hasAttack = true;
			SoundManager.instance.PlaySound (SoundManager.SoundType.bulletHit);
			ComboManager.instance.AddCombo ();
			return true;
		}

		return false;
	}
}
