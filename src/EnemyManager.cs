/*
 * Runs enemy spawning for a battle and resolves the player's attacks against the spawned enemies.
 * Each frame, Update either counts down a boss-attack pause or calls SpawnEnemy. SpawnEnemy steps
 * through the current wave array from EnemyWave, spawning one entry per small interval. When the
 * wave is used up, it waits a big interval and then fetches the next wave. DoSpawn turns an entry
 * into a prefab instance, or into a boss attack that returns no object and sets the pause. Objects
 * added through AddToList form the list that AttackEnemy searches and DestroyExplosion empties.
 */
using System.Collections;
using UnityEngine;

public class EnemyManager : MonoBehaviour {

	/// <summary>
	/// The wave being spawned. currentIndex is the next entry to spawn, and once it reaches Length,
	/// SpawnEnemy switches to waiting for a new wave.
	/// </summary>
	private EnemyWave.SpawnType[] currentSpawn;
	private int currentIndex;

	/// <summary>
	/// Set in Awake, so the most recently awoken manager is the one other scripts reach.
	/// </summary>
	public static EnemyManager instance;
	
	/// <summary>
	/// Both values are passed to EnemyWave.GetNext. Start replaces currentTower with
	/// GameManager.startEnemyNum.
	/// </summary>
	private int currentTower = 1;
	private int currentHealth = 1;
	
	/// <summary>
	/// Holds GameObjects that may since have been destroyed. AttackEnemy and DestroyExplosion skip
	/// or drop those entries.
	/// </summary>
	private ArrayList enemyList;
	
	private GameObject enemyRocket;
	private GameObject enemyCannon;
	
	private GameObject enemyArrow;
	private GameObject enemyDevil;
	private GameObject enemyFlyingBone;
	
	private GameObject enemyHadouken;
	
	private GameObject enemyHead;
	private GameObject enemyBody;
	
	private GameObject jetFire;
	
	private GameObject deathWaveTop;
	private GameObject deathWave;
	private GameObject deathSythe;
	private GameObject deathLow;
	
	private GameObject dragonFireTop;
	private GameObject dragonFire;
	private GameObject dragonFirePurple;
	
	/// <summary>
	/// Scaled time since the last spawn within the current wave.
	/// </summary>
	private float smallTimer;
	
	/// <summary>
	/// Scaled time spent waiting after every entry of the wave has been spawned.
	/// </summary>
	private float bigTimer;
	
	/// <summary>
	/// Seconds left in a boss attack, taken from the boss method's return value in DoSpawn. While
	/// it is positive, Update does not call SpawnEnemy.
	/// </summary>
	private float waitForBossTime;
	
	/// <summary>
	/// The last type passed to DoSpawn, including boss entries that create no object.
	/// </summary>
	private EnemyWave.SpawnType latestSpawn;
	
	void Awake () {
		instance = this;
		enemyList = new ArrayList();
		enemyRocket = Resources.Load("Prefab/enemyRocket") as GameObject;
		enemyCannon = Resources.Load("Prefab/enemyCannon") as GameObject;
		
		enemyArrow = Resources.Load("Prefab/enemyArrow") as GameObject;
		enemyDevil = Resources.Load("Prefab/enemyDevil") as GameObject;
		enemyFlyingBone = Resources.Load("Prefab/enemyFlyingBone") as GameObject;
		
		enemyHadouken = Resources.Load("Prefab/enemyHadouken") as GameObject;
		
		enemyHead = Resources.Load("Prefab/enemyHead") as GameObject;
		enemyBody = Resources.Load("Prefab/enemyBody") as GameObject;
		
		jetFire = Resources.Load("Prefab/jetFire") as GameObject;
		
		deathWave = Resources.Load("Prefab/deathWave") as GameObject;
		deathWaveTop = Resources.Load("Prefab/deathWaveTop") as GameObject;
		deathSythe = Resources.Load("Prefab/deathSythe") as GameObject;
		deathLow = Resources.Load("Prefab/deathLow") as GameObject;
		
		dragonFireTop = Resources.Load("Prefab/DragonFireTop") as GameObject;
		dragonFire = Resources.Load("Prefab/DragonFire") as GameObject;
		dragonFirePurple = Resources.Load("Prefab/DragonFirePurple") as GameObject;
	}
	
	// Use this for initialization
	void Start () {
		// With smallTimer at 0, the first entry of the first wave waits one full GetSmallTime
		// interval before it appears.
		smallTimer = 0;
		bigTimer = 0;
		currentTower = GameManager.startEnemyNum;
		currentHealth = 1;
		currentIndex = 0;
		currentSpawn = EnemyWave.GetNext(currentTower, currentHealth);
		waitForBossTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// During the tutorial or the start countdown nothing advances, not even the boss pause.
		if(GameManager.instance.isTutorial || GameManager.instance.isStarting) {
			return;
		}
		if(waitForBossTime > 0) {
			// While the time or vastExplosion skill is active, the pause drains at
			// SkillSlow.NewTimeScale. With a scale of 0.5, for example, a 2 second pause lasts 4
			// real seconds.
			waitForBossTime -= Time.deltaTime*((SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1);
		}
		else {
			// The last decrement can leave waitForBossTime below zero, and spawning then resumes
			// on the next frame.
			SpawnEnemy();
		}
	}
	
	/// <summary>
	/// The setters only store the value. It takes effect at the next GetNext call, in
	/// GetNewEnemyWave or at the end of a wave.
	/// </summary>
	public void setCurrentTower( int currentTower ) {
		this.currentTower = currentTower;
	}
	
	public void setCurrentHealth( int currentHealth) {
		this.currentHealth = currentHealth;
	}
	
	/// <summary>
	/// Replaces the wave at once, without the big wait, and restarts health at 1. bigTimer and
	/// smallTimer keep their values.
	/// </summary>
	public void GetNewEnemyWave() {
		currentHealth = 1;
		currentIndex = 0;
		currentSpawn = EnemyWave.GetNext(currentTower, currentHealth);
	}
	
	private void SpawnEnemy() {
		if(GameManager.instance.isGameEnd || GameManager.instance.isChangingEnemy) { // in case win but not generate new wave
			return;
		}
		// all monsters of the current wave are spawned: wait, then get the next wave
		if(currentIndex >= currentSpawn.Length) {
			// Uses the same skill-scaled delta as the boss pause, so slowing time also stretches
			// the gap between waves.
			bigTimer += Time.deltaTime*((SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1);
			if(bigTimer >= EnemyWave.GetBigTime()) {				
				bigTimer = 0;
				// Preloading smallTimer to the full interval lets the first entry of the new wave
				// spawn on the very next call.
				smallTimer = EnemyWave.GetSmallTime();
				
				// Get New Wave
				currentSpawn = EnemyWave.GetNext(currentTower, currentHealth);
				currentIndex = 0;
			}
		} else {
			if(smallTimer >= EnemyWave.GetSmallTime()) {
				// spawn
				GameObject monster = DoSpawn(currentSpawn[currentIndex]);
				
				// in case boss is on screen
				if(EnemyControl.instance.isBossing && BossManager.instance.currentBoss == (int)Boss.BossType.fire) {
					// During the fire boss, each entry is spawned twice, and the two copies are
					// sent to the boss with MoveToBoss1 true and false respectively.
					GameObject monster2 = DoSpawn(currentSpawn[currentIndex]);
					monster.GetComponent<Enemy>().MoveToBoss1(true);
					monster2.GetComponent<Enemy>().MoveToBoss1(false);
				}
				
				// Advances by one even when two copies were made.
				currentIndex++;
				// reset
				smallTimer = 0;
			}
			smallTimer += Time.deltaTime*((SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1);
		}
	}
	
	/// <summary>
	/// Maps each spawn type to a prefab and a lane argument of 1, 2 or 3 for RandomLane. The Death,
	/// Dragon and Witch attack types instead set waitForBossTime and return null, so callers must
	/// allow a null result.
	/// </summary>
	public GameObject DoSpawn(EnemyWave.SpawnType spawnType) {
		// Recorded before the switch so that boss entries are recorded too.
		latestSpawn = spawnType;
		GameObject go;
		//default spawn type is cannon
		switch(spawnType) {
		//Monster
		case EnemyWave.SpawnType.H:
			go = Instantiate(enemyCannon) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		case EnemyWave.SpawnType.M:
			go = Instantiate(enemyRocket) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.L:
			go = Instantiate(enemyRocket) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;	
		//Archer
		case EnemyWave.SpawnType.A:
			go = Instantiate(enemyArrow) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		//Gole
		case EnemyWave.SpawnType.Xm:
			go = Instantiate(enemyHead) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Xw:
			go = Instantiate(enemyHead) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		//Skeleton
		case EnemyWave.SpawnType.Sh:
			go = Instantiate(enemyFlyingBone) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		case EnemyWave.SpawnType.Sm:
			go = Instantiate(enemyFlyingBone) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Sw:
			go = Instantiate(enemyFlyingBone) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		//Devil
		case EnemyWave.SpawnType.Dm:
			go = Instantiate(enemyDevil) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Dw:
			go = Instantiate(enemyDevil) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		//WizardLv5
		case EnemyWave.SpawnType.Pm:
			go = Instantiate(enemyHadouken) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Pw:
			go = Instantiate(enemyHadouken) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		//Death
		case EnemyWave.SpawnType.Fh:
			go = Instantiate(deathWaveTop) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		case EnemyWave.SpawnType.Fm:
			go = Instantiate(deathWave) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Fw:
			// Unlike the other monster cases, this one makes no RandomLane call.
			go = Instantiate(deathLow) as GameObject;
			break;
		case EnemyWave.SpawnType.E:
			// E, W and C also call BossPause. The Witch cases below only take the wait time.
			waitForBossTime = Death.instance.DoSlash();
			EnemyControl.instance.BossPause();
			go = null;
			break;
		case EnemyWave.SpawnType.W:
			waitForBossTime = Death.instance.DoSythe();
			EnemyControl.instance.BossPause();
			go = null;
			break;
		//Dragon
		case EnemyWave.SpawnType.Mh:
			go = Instantiate(dragonFireTop) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		case EnemyWave.SpawnType.Mf:
			go = Instantiate(dragonFire) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Lf:
			go = Instantiate(dragonFire) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		case EnemyWave.SpawnType.Mp:
			go = Instantiate(dragonFirePurple) as GameObject;
			go.GetComponent<Enemy>().RandomLane(2);
			break;
		case EnemyWave.SpawnType.Lp:
			go = Instantiate(dragonFirePurple) as GameObject;
			go.GetComponent<Enemy>().RandomLane(3);
			break;
		case EnemyWave.SpawnType.C:
			waitForBossTime = Dragon.instance.DoTackle();
			EnemyControl.instance.BossPause();
			go = null;
			break;
		//Witch
		case EnemyWave.SpawnType.Bh:
		case EnemyWave.SpawnType.Bm:
		case EnemyWave.SpawnType.Bl:
		case EnemyWave.SpawnType.R:
		case EnemyWave.SpawnType.G:
		case EnemyWave.SpawnType.Vh:
		case EnemyWave.SpawnType.Vm:
		case EnemyWave.SpawnType.Vl:
			// The spawn type itself is passed on, so one call covers all eight witch attacks.
			waitForBossTime = Witch.instance.WitchAttack(spawnType);
			go = null;
			break;
		default:
			go = Instantiate(enemyCannon) as GameObject;
			go.GetComponent<Enemy>().RandomLane(1);
			break;
		}
		
		return go;
	}
	
	/// <summary>
	/// Init runs before RandomLane, and both receive the same lane. The body is placed at the given
	/// position before either call.
	/// </summary>
	public GameObject SpawnBody(int lane, Vector3 position) {
		GameObject go = Instantiate(enemyBody) as GameObject;
		go.transform.position = position;
		go.GetComponent<EnemyBody>().Init(lane);
		go.GetComponent<EnemyBody>().RandomLane(lane);
		return go;
	}
	
	/// <summary>
	/// The scythe always gets lane argument 2.
	/// </summary>
	public void SpawnSythe() {
		GameObject go = Instantiate(deathSythe) as GameObject;
		go.GetComponent<DeathSythe>().RandomLane(2);
	}
	
	/// <summary>
	/// There is no duplicate check, so an object added twice is scanned twice.
	/// </summary>
	public void AddToList(GameObject go) {
		enemyList.Add(go);
	}
	
	public bool AttackEnemy(InputManager.SwipeDirection direction) {
		return AttackEnemy(direction, false, false);
	}
	public bool AttackEnemy(InputManager.SwipeDirection direction, bool isGolem) {
		return AttackEnemy(direction, isGolem, false);
	}
	
	/// <summary>
	/// Builds a hit box and then searches enemyList. The x range starts at HIT_X to ATTACK_RANGE_X.
	/// The fire skill, then golem, then hadoken each override xMax in that order, so a later
	/// override wins, and hadoken also replaces xMin. The swipe direction picks the y band.
	/// Normally only the enemy with the smallest left edge inside the box is hit. With fire or
	/// hadoken, every enemy inside the box is hit. The method returns whether anything was hit.
	/// </summary>
	public bool AttackEnemy(InputManager.SwipeDirection direction, bool isGolem, bool isHadoken) {
		float yMin = 0;
		float yMax = 0;
		float xMin = CharacterControl.HIT_X;
		if(isHadoken) {
			xMin = SkillHadoken.instance.GetLeft();
		}
		float xMax = CharacterControl.ATTACK_RANGE_X;
		if(SkillManager.instance.isUsingSkill(SkillManager.Skills.fire)) {
			xMax = CharacterControl.ATTACK_FIRE_RANGE;
		}
		if(isGolem) {
			xMax = SkillGolem.instance.GetGolemRight();
		}
		if(isHadoken) {
			xMax = SkillHadoken.instance.GetRight();
		}
		
		//Block Boss
		if(isGolem == false && isHadoken == false && EnemyControl.instance.BlockBoss()) {
			CharacterControl.instance.BlockBossSuccess();
		}
		
		// A direction not listed here leaves yMin and yMax at 0. Since sy > 0 and sy < 0 cannot
		// both hold, nothing can be hit.
		switch(direction)
		{
			case InputManager.SwipeDirection.up:
				yMax = 1000;
				yMin = CharacterControl.UP_Y;
				break;
			case InputManager.SwipeDirection.right:
				yMax = CharacterControl.UP_Y;
				yMin = CharacterControl.MID_Y;
				break;
			case InputManager.SwipeDirection.down:
				yMax = CharacterControl.MID_Y;
				yMin = -1000;
				break;
			case InputManager.SwipeDirection.all:
				yMax = 1000;
				yMin = -1000;
				break;
		}
		ArrayList fireList = new ArrayList();
		
		int size = enemyList.Count;
		// Starts far to the right, so the first enemy inside the box always qualifies.
		float x = 10000;
		int hit = -1;
		for(int i = 0; i < size; i++) {
			GameObject go = (GameObject)enemyList[i];
			// A destroyed GameObject compares equal to null. It is removed in place, and i steps
			// back so the entry that moved into slot i is still checked.
			if(go == null) {
				enemyList.RemoveAt(i);
				i--;
				size = enemyList.Count;
			}
			else {
				// The left edge of the enemy. A position x of 3 with scale x of 1 gives 2.5.
				float sx = go.transform.position.x - go.transform.localScale.x/2;
				float sy = go.transform.position.y;
				// All bounds are strict, so an edge lying exactly on a limit misses.
				if((sx < x) && (sx > xMin) && (sx < xMax) && (sy > yMin) && (sy < yMax)) {
					// Entries removed later in the loop sit after hit, so the stored index stays
					// valid.
					hit = i;
					if(SkillManager.instance.isUsingSkill(SkillManager.Skills.fire) || isHadoken) {
						fireList.Add(go);
					} else {
						// x is only lowered in single-target mode. In fire or hadoken mode, every
						// enemy inside the box is collected instead.
						x = sx;
					}
				}
			}
		}
		if(hit >= 0) {
			if(SkillManager.instance.isUsingSkill(SkillManager.Skills.fire) || isHadoken) {
				foreach(GameObject go in fireList) {
					go.GetComponent<Enemy>().DoHitShield();
					// Score is credited once per enemy hit.
					ScoreManager.instance.Defend();
				}
			}
			else {
				((GameObject)enemyList[hit]).GetComponent<Enemy>().Hit();
				ScoreManager.instance.Defend();
			}			
			return true;
		}
		return false;
	}
	
	public void Remove(GameObject go) {
		// Removes only the first occurrence of the object.
		enemyList.Remove(go);
	}
	
	public GameObject GetJetFire() {
		// Returns the prefab itself, not an instance.
		return jetFire;
	}
	
	/// <summary>
	/// Loops until the list is empty, taking each enemy out before it explodes, so one that
	/// DoHitShield leaves alive cannot hold the loop.
	/// </summary>
	public void DestroyExplosion() {
		while(enemyList.Count > 0) {
			object enemy = enemyList[0];
			enemyList.RemoveAt(0);
			// The first test catches null references, and the cast catches destroyed GameObjects,
			// which Unity compares equal to null.
			if(enemy == null || (GameObject)enemy == null) {
				continue;
			}
			((GameObject)enemy).GetComponent<Enemy>().DoHitShield();
		}
	}
	
	public EnemyWave.SpawnType getLatestSpawnType() {
		return latestSpawn;
	}
}
