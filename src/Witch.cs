/*
 * Turns a wave spawn type into one of the witch's four attacks. Bh, Bm and Bl give ice, G gives a
 * barrier, R gives meteors, and Vh, Vm and Vl give warp stones. WitchAttack returns the caller's
 * wait time. When the needed stone type differs from the last one, the stone glows for a second
 * first; otherwise the boss pauses and the attack starts at once. Update then plays the attack
 * frames, spawns the attack through DoAttack, holds briefly and resumes the boss.
 */
using UnityEngine;

public class Witch : MonoBehaviour {

	public static Witch instance;

	public enum State{idle = 0,stoneGlow = 1,attack = 2,holdAttack = 3}
	private State state;

	private WitchStone.StoneType stoneType;
	private EnemyWave.SpawnType spawnType;

	public WitchStone witchStone;

	public GameObject witchIce;
	public GameObject barrier;
	public GameObject witchMeteor;
	public GameObject witchWarp;

	private readonly int tileX = 6;
	private readonly int tileY = 4;
	private readonly float interval = 0.1f;

	private readonly float glowTime = 1f;
	private readonly float holdAttack = 0.5f;

	private float timer;

	private bool hasAttack;

	/// <summary>
	/// Number of meteors left in the current R attack; WitchAttack sets it to a value from 6 to 9.
	/// </summary>
	private int meteorCount;

	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
		state = State.idle;
		hasAttack = false;
		stoneType = WitchStone.StoneType.idle;
	}
	
	// Update is called once per frame
	void Update () {
		switch (state) {
		case State.idle:
			break;
		case State.stoneGlow:
			timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
			if(timer >= glowTime){
				timer = 0;
				state = State.attack;
				// On the glow path BossPause is called here, once the glow ends, rather than in
				// WitchAttack as on the direct path.
				EnemyControl.instance.BossPause();
			}
			break;
		case State.attack:
			
			if(spawnType == EnemyWave.SpawnType.R){

				timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
				int index = Mathf.FloorToInt(timer / interval);
				
				if(index > 4){
					
					// Frames 0 to 4 play over 0.5 seconds. After that, each time the timer passes
					// 1.1 a meteor falls and the timer goes back to 0.4, so meteors fall every 0.7
					// seconds until meteorCount reaches 0.
					if(timer > interval + 1){
						DoAttack();
						meteorCount--;
						timer = 4 * interval;
						if(meteorCount == 0){
							timer = 0;
							state = State.holdAttack;
						}
					}
					
					index = 4;
				}
				SpriteAnimator.AnimateToIndex(renderer,tileX,tileY,index + 6);
			}
			else{
				timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
				int index = Mathf.FloorToInt(timer / interval);
				// Other attack types spawn once when the fourth frame starts at 0.3 seconds. They
				// move to the hold state after 0.5 seconds, and the hold resumes the boss after
				// another 0.5 seconds.
				if(index >= 3 && !hasAttack){
					
					hasAttack = true;
					DoAttack();
				}
				
				if(index > 4){
					index = 4;
					
					timer = 0;
					state = State.holdAttack;
				}
				
				SpriteAnimator.AnimateToIndex(renderer,tileX,tileY,index + 6);
			}
			break;
		case State.holdAttack  :
			timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
			if(timer > holdAttack){
				state = State.idle;
				timer = 0;
				EnemyControl.instance.BossResume();
			}
			break;
		}
	}

	public float WitchAttack(EnemyWave.SpawnType attackType){
		spawnType = attackType;
		hasAttack = false;
		timer = 0;

		// Each branch either glows first when the stone type changes, which returns the longer
		// wait, or attacks at once. For example, a first Bh returns 2 and glows, and a second Bh
		// in a row returns 1.
		if (attackType == EnemyWave.SpawnType.Bh || attackType == EnemyWave.SpawnType.Bl || attackType == EnemyWave.SpawnType.Bm) {
			if(stoneType != WitchStone.StoneType.ice){
				stoneType = WitchStone.StoneType.ice;
				state = State.stoneGlow;
				witchStone.Glow(WitchStone.StoneType.ice);
				return 2f;
			}
			else{
				EnemyControl.instance.BossPause();
				state = State.attack;
				return 1f;
			}		
		}
		else if (attackType == EnemyWave.SpawnType.G) {

			if(stoneType != WitchStone.StoneType.barrier){
				stoneType = WitchStone.StoneType.barrier;
				state = State.stoneGlow;
				witchStone.Glow(WitchStone.StoneType.barrier);
				return 2.5f;
			}
			else{
				EnemyControl.instance.BossPause();
				state = State.attack;
				return 1f;
			}		
			
		}
		else if (attackType == EnemyWave.SpawnType.R) {

			// The count is drawn before the stone check, so a repeated R attack also gets a fresh
			// count; with int arguments Random.Range excludes 10.
			meteorCount = Mathf.FloorToInt(Random.Range(6,10));

			if(stoneType != WitchStone.StoneType.meteor){
				stoneType = WitchStone.StoneType.meteor;
				state = State.stoneGlow;
				witchStone.Glow(WitchStone.StoneType.meteor);
				return 5f;
			}
			else{
				EnemyControl.instance.BossPause();
				state = State.attack;
				return 4f;
			}			

		}
		else if (attackType == EnemyWave.SpawnType.Vh || attackType == EnemyWave.SpawnType.Vl || attackType == EnemyWave.SpawnType.Vm) {

			if(stoneType != WitchStone.StoneType.warp){
				stoneType = WitchStone.StoneType.warp;
				state = State.stoneGlow;
				witchStone.Glow(WitchStone.StoneType.warp);
				return 2.5f;
			}
			else{
				EnemyControl.instance.BossPause();
				state = State.attack;
				return 1.5f;
			}			

		}
		else {

			// An unlisted type leaves the state machine as it was and only returns a wait of 4
			// seconds.
			return 4f;
		}
	}

	private void DoAttack(){

		// Ice and warp lanes follow the type suffix: h gives lane 1, m gives lane 2 and l gives
		// lane 3.
		switch (spawnType) {
		case EnemyWave.SpawnType.Bh:
			SpawnIce(1);
			break;
		case EnemyWave.SpawnType.Bm:
			SpawnIce(2);
			break;
		case EnemyWave.SpawnType.Bl:
			SpawnIce(3);
			break;
		case EnemyWave.SpawnType.G:
			Instantiate(barrier);
			break;
			
		case EnemyWave.SpawnType.R:
			SpawnMeteor();
			break;

		case EnemyWave.SpawnType.Vh:
			SpawnWarpStone(1);
			break;
		case EnemyWave.SpawnType.Vm:
			SpawnWarpStone(2);
			break;
		case EnemyWave.SpawnType.Vl:
			SpawnWarpStone(3);
			break;
		}
	}

	public GameObject SpawnIce(int lane){

		GameObject ice = Instantiate (witchIce) as GameObject;
		ice.GetComponent<WitchIce> ().RandomLane (lane);
		return ice;
	}

	public void SpawnMeteor(){
		
		GameObject meteor = Instantiate (witchMeteor) as GameObject;
		
		// Random.Range(0, 3) with ints gives 0 to 2, so the lane is 1 to 3.
		meteor.GetComponent<WitchMeteor> ().RandomLane (Mathf.FloorToInt(Random.Range (0, 3))+1);
	}

	public void SpawnWarpStone(int lane){

		GameObject stone = Instantiate (witchWarp) as GameObject;
		
		stone.GetComponent<WitchWarp> ().RandomLane (lane);
		// Hides the witch stone's renderer right after a warp stone is spawned.
		WitchStone.instance.Show (false);
	}
}
