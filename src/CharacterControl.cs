/*
 * Drives the player hero. Each frame it plays a sprite-sheet animation. Then, unless the hero is
 * dead or the round hasn't started, it turns presses on the mage ball into throws, and turns
 * swipes or the W/D/S keys into up, right and down attacks sent to EnemyManager. Attacks and hits
 * set myState; Animate reads it to pick a frame list and drops back to idle after one cycle. Hit
 * and Heal change the shared static hp and push hp / MaxHp to GameNGUI.
 */
using UnityEngine;

public class CharacterControl : MonoBehaviour {
	
	public static CharacterControl instance;
	
	public enum CharacterState {
		idle = 0,
		attackUp = 1,
		attackRight = 2,
		attackDown = 3,
		hit = 4, 
		dead = 5
	}
	
	/// <summary>
	/// ChangeState and Hit set this. Animate returns any state other than idle and dead to idle
	/// once its frame list has played.
	/// </summary>
	private CharacterState myState;
	
	public static float ATTACK_RANGE_X = -0.7f;
	public static float ATTACK_FIRE_RANGE = 0.5f;
	public static float HIT_X = -2.5f;
	public static float HIT_Y = 0F;
	
	public static float UP_Y = -0.49f;
	public static float MID_Y = -2.2f;
	
	public static Vector3 TARGET_UP = new Vector3(-2.5f, 0.3f, 0);
	public static Vector3 TARGET_MID = new Vector3(-2.5f, -1.166066f, 0);
	public static Vector3 TARGET_DOWN = new Vector3(-2.5f, -2.9f, 0);
	
	/// <summary>
	/// Each row is one frame as {sheet row, sheet column}. Animate uses the first value as the
	/// vertical tile index and the second as the horizontal one.
	/// </summary>
	private static int[,] ANIMATION_INDEX_IDLE = { {0,0}, {0,1}, {0,2}, {0,3} };
	private static int[,] ANIMATION_INDEX_DOWN = { {1,0}, {1,1} };
	private static int[,] ANIMATION_INDEX_MID = { {1,0}, {1,2} };
	private static int[,] ANIMATION_INDEX_UP = { {1,0}, {1,3} };
	private static int[,] ANIMATION_INDEX_HIT = { {2,0}, {2,1} };
	private static int[,] ANIMATION_INDEX_DEAD = { {2,0}, {2,1}, {2,2}, {2,3} };
	
	int uvAnimationTileX = 4; // Here you must type how many Tile your Texture has in x axis
	int uvAnimationTileY = 6; // Here you must type how many Tile your Texture has in y axis
	float interval = 0.1f; // Here you must type how fast do you want the animation to run
	float animationTimer = 0;

	private bool isBlinking;
	private float blinkTimer;

	private GameObject atksfx;

	/// <summary>
	/// Static, so every CharacterControl shares one hit-point value. Start and RestartGame reset it
	/// to MaxHp.
	/// </summary>
	private static float hp;
	public int MaxHp = 10;

	public AudioClip darkLaugh;

	/// <summary>
	/// Set when a press starts on the mage ball. While it stays true, swipes are ignored until the
	/// press is released.
	/// </summary>
	private bool isThrowingBall;

	/// <summary>
	/// With mage 6, one hit or dodge leaves the combo intact and sets this flag. The next hit or
	/// dodge breaks the combo and clears the flag.
	/// </summary>
	private bool specialMage6 = false;

	private bool blockBossSuccess = false;

	private bool isUpDefense = false;

	void Awake() {
		instance = this;
		renderer.material.mainTexture = Resources.Load("Images/HeroMage/Hero" + GameManager.HeroNum) as Texture2D;
	}

	// Use this for initialization
	void Start () {
		isThrowingBall = false;
		myState = CharacterState.idle;
		hp = MaxHp;

		isBlinking = false;
		blinkTimer = 0;
		GameNGUI.instance.SetHPPlayer(hp / MaxHp);

		atksfx = transform.Find("atksfx").gameObject;
		atksfx.SetActive(false);

		specialMage6 = false;
		blockBossSuccess = false;

		isUpDefense = ShopManager.isUpDefense();

	}
	
	// Update is called once per frame
	void Update () {
		// Cleared every frame, so a BlockBossSuccess call only counts if it lands between here and
		// the success check below, in the same frame.
		blockBossSuccess = false;

		// Runs before the early returns, so the death and idle frames keep playing while input is
		// blocked.
		Animate();

		if(myState == CharacterState.dead) {
			return ;
		}
		if(GameManager.instance.isTutorial && !TutorialManager.instance.enemySpawned) {
			return ;
		}
		if(!GameManager.instance.isTutorial && GameManager.instance.isStarting) {
			return ;
		}

		// A press on the object named "mageball" (case and spaces ignored) arms a throw only while
		// the wizard holds at least one charge level. A charge of 5 or more also reports a big
		// ball, outside the tutorial.
		if(!GameManager.instance.isGameEnd && WizardControl.instance.currentChargeLevel > 0 && InputManager.instance.isDown) {
			GameObject go = InputManager.instance.GetCurrentGO();
			if(go != null && go.name.ToLower().Trim() == "mageball") {
				isThrowingBall = true;
				if(WizardControl.instance.currentChargeLevel >= 5 && !GameManager.instance.isTutorial) {
					MissionManager.instance.ShootBigBall();
				}
			}
		}

		// Attacks are skipped while the throw is held. Release fires the ball, and attack checks
		// resume on a later frame.
		if(isThrowingBall) {
			if(InputManager.instance.isUp) {
				WizardControl.instance.ThrowBall(new Vector3(1, -0.25f, 0));

				isThrowingBall = false;
			}
			return ;
		}

		bool isAttack = false;
		InputManager.SwipeDirection swipeDirection = InputManager.SwipeDirection.up;
		// Input is read only while time runs, so a paused game takes no attacks. If several swipes
		// or keys match in one frame, each plays its sound, and the last one checked wins: down
		// beats right, which beats up.
		if(Time.timeScale > 0) {
			if(InputManager.instance.isSwipe(InputManager.SwipeDirection.up) || Input.GetKeyDown(KeyCode.W)) {
				isAttack = true;
				swipeDirection = InputManager.SwipeDirection.up;

				SoundManager.instance.PlayHeroUp();

			}
			if(InputManager.instance.isSwipe(InputManager.SwipeDirection.right) || Input.GetKeyDown(KeyCode.D)) {
				isAttack = true;
				swipeDirection = InputManager.SwipeDirection.right;

				SoundManager.instance.PlayHeroMid();

			}
			if(InputManager.instance.isSwipe(InputManager.SwipeDirection.down) || Input.GetKeyDown(KeyCode.S)) {
				isAttack = true;
				swipeDirection = InputManager.SwipeDirection.down;
				
				SoundManager.instance.PlayHeroLow();
				
			}
		}
		
		if(isAttack) {
			bool atkSuccess = EnemyManager.instance.AttackEnemy(swipeDirection);
			if(GameManager.instance.isTutorial && atkSuccess) {
				TutorialManager.instance.HitEnemy();
			}
			
			// Random.Range(0f, 100f) < 20 is a 20% roll. The else-if chain allows at most one hero
			// special per landed attack (hero 2: 20%, hero 4: 10%, hero 5: 15%).
			if(atkSuccess || blockBossSuccess) {
				
				// Special
				if(GameManager.HeroNum == 2 && Random.Range(0f, 100f) < 20) {
					EnemyControl.instance.AttackEnemyPercentage(10f);
				}
				else if(GameManager.HeroNum == 4 && Random.Range(0f, 100f) < 10) {
					SkillManager.instance.CreateSpecialFreeDamage();
				}
				else if(GameManager.HeroNum == 5 && Random.Range(0f, 100f) < 15) {
					NGUITools.PlaySound (darkLaugh);
					EnemyManager.instance.DestroyExplosion();
					EnemyControl.instance.AttackEnemyPercentage(15f);
				}

				// While the fire skill runs, the smash effect and miss sound give way to the fire
				// sound and bullet below. Those play whether or not the attack landed.
				if(!SkillManager.instance.isUsingSkill(SkillManager.Skills.fire)) {
					EffectManager.instance.CreateEffect(GetSmashEffectPosition(swipeDirection), EffectManager.EffectName.SmashEffect);
				}
			}
			else {
				if(!SkillManager.instance.isUsingSkill(SkillManager.Skills.fire)) {
					SoundManager.instance.PlaySound(SoundManager.SoundType.attackMiss);
				}
			}
			
			// Restarts on the two attack frames. After 0.2 s (interval 0.1), Animate returns the
			// hero to idle.
			ChangeState(GetCharacterAttackState(swipeDirection));

			if(SkillManager.instance.isUsingSkill(SkillManager.Skills.fire)) {
				SoundManager.instance.PlaySound(SoundManager.SoundType.skillFire);
				EffectManager.instance.CreateEffect(GetSmashEffectPosition(swipeDirection), EffectManager.EffectName.FireBullet);
			}
		}
	}
	
	public Vector3 GetSmashEffectPosition(InputManager.SwipeDirection swipeDirection) {
		switch(swipeDirection) {
		case InputManager.SwipeDirection.up:
			return new Vector3(-2.55f, 1f, 0);
		case InputManager.SwipeDirection.right:
			return new Vector3(-1.4f, -1.7f, 0);
		case InputManager.SwipeDirection.down:
			return new Vector3(-1.4f, -3.2f, 0);
		default:
			return Vector3.zero;
		}
	}

	private CharacterState GetCharacterAttackState(InputManager.SwipeDirection swipeDirection) {
		switch (swipeDirection) {
		case InputManager.SwipeDirection.up:
			return CharacterState.attackUp;
		case InputManager.SwipeDirection.right:
			return CharacterState.attackRight;
		case InputManager.SwipeDirection.down:
			return CharacterState.attackDown;
		}
		return CharacterState.idle;
	}

	public void Hit(float atk) {
		Hit(atk, true);
	}

	/// <summary>
	/// Passing isCanShield as false lets damage through an active shield. Order matters: death,
	/// shield, the hero 1 dodge and the hero 3 parry each end the call before any damage, sound or
	/// vibration.
	/// </summary>
	public void Hit(float atk, bool isCanShield) {
		if(myState == CharacterState.dead) {
			return ;
		}

		if(SkillManager.instance.isUsingSkill(SkillManager.Skills.shield) && isCanShield) {
			return ;
		}

		if(GameManager.HeroNum == 1 && Random.Range(0f, 100f) < 20) {
			MissText.MissHero();
			WizardControl.instance.Hit(false);

			// With mage 6, the first dodge keeps the combo and arms the flag; the next dodge or
			// hit breaks it.
			if(GameManager.MageNum == 6 && !specialMage6) {
				specialMage6 = true;
			}
			else {
				ComboManager.instance.MissCombo();
				specialMage6 = false;
			}
			
			return ;
		}

		if(GameManager.HeroNum == 3 && Random.Range(0f, 100f) < 20) {
			if(!GameManager.instance.isTutorial) {
				Parry.instance.PlayParry();
			}
			return ;
		}

		if(SystemInfo.deviceType == DeviceType.Handheld) {
			Handheld.Vibrate();
		}

		SoundManager.instance.PlaySound(SoundManager.SoundType.humanHit);
		SoundManager.instance.PlaySound(SoundManager.SoundType.humanHit2);

		// The defense upgrade cuts damage by 10%; for example, atk 2 becomes 1.8.
		if(isUpDefense) {
			atk *= 0.9f;
		}
		hp -= atk;
		bool isDead = false;

		// In the tutorial, a lethal hit refills hp to MaxHp, so the hero can't die there.
		if(GameManager.instance.isTutorial && hp <= 0) {
			hp = MaxHp;
		}

		if(hp <= 0) {
			isDead = true;
		}

		WizardControl.instance.Hit(isDead);

		// Restarts the timer so the hit or dead frames play from their first frame.
		animationTimer = 0;
		if(isDead) {
			myState = CharacterState.dead;
			GameManager.instance.EndGameDefeat();
		}
		else {
			myState = CharacterState.hit;
			isBlinking = true;
			blinkTimer = 0;
		}
		GameNGUI.instance.SetHPPlayer(hp / MaxHp);

		// A lethal hit always breaks the combo, even with mage 6.
		if(GameManager.MageNum == 6 && !specialMage6 && !isDead) {
			specialMage6 = true;
		}
		else {
			ComboManager.instance.MissCombo();
			specialMage6 = false;
		}
	}

	/// <summary>
	/// healPercent is a percent of MaxHp, and the result is capped at MaxHp. With MaxHp 10 and
	/// healPercent 25, hp rises by 2.5.
	/// </summary>
	public void Heal(float healPercent) {
		hp += MaxHp * healPercent / 100;
		if(hp > MaxHp) {
			hp = MaxHp;
		}
		GameNGUI.instance.SetHPPlayer(hp / MaxHp);
	}

	/// <summary>
	/// After a full cycle, the animation loops, holds the last dead frame, or falls back to idle.
	/// It then shows the attack effect on frame 1 of an attack, and sets the texture offset and
	/// scale for the chosen tile.
	/// </summary>
	void Animate () {
		animationTimer += Time.deltaTime;

		int[,] animationSet = GetAnimationIndexList();
		int frameCount = animationSet.GetLength(0);
		if(animationTimer >= frameCount * interval) {
			if(myState != CharacterState.dead) {
				animationTimer = 0;
			}
			else {
				// Pins the timer to the last frame (0.3 for the four dead frames), so death stays
				// on its final pose.
				animationTimer = (frameCount - 1) * interval;
			}

			if(myState != CharacterState.idle && myState != CharacterState.dead) { // If the change state is called
				myState = CharacterState.idle;
				animationSet = GetAnimationIndexList();
				frameCount = animationSet.GetLength(0);
			}
		}
		// The timer is below frameCount * interval here, so the index stays inside the frame list;
		// for example, 0.25 s into idle gives frame 2.
		int index = (int)(animationTimer / interval); // get the index (0, 1, 2, 3)
		if(index == 1) {
			if(myState == CharacterState.attackDown || myState == CharacterState.attackRight || myState == CharacterState.attackUp) {
				if(GameManager.HeroNum != 4 && GameManager.HeroNum != 5) {
					// The effect texture holds three images side by side: down at u 0, right at
					// 1/3 and up at 2/3. Heroes 4 and 5 never show it.
					atksfx.SetActive(true);
					
					if(myState == CharacterState.attackDown) {
						atksfx.renderer.material.SetTextureOffset("_MainTex", new Vector2(0/3f, 0));
					}
					else if(myState == CharacterState.attackRight) {
						atksfx.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.333333f, 0));
					}
					else if(myState == CharacterState.attackUp) {
						atksfx.renderer.material.SetTextureOffset("_MainTex", new Vector2(2/3f, 0));
					}
				}
				else {
					atksfx.SetActive(false);
				}
			}
			else {
				atksfx.SetActive(false);
			}
		}
		else {
			atksfx.SetActive(false);
		}
		
		// Size of every tile on x/y axis (ex. 1/5 = 0.2; 1/6 = 0.166666)
   		Vector2 size = new Vector2(1f / uvAnimationTileX , 1.0f / uvAnimationTileY);
		
   		// Split into horizontal and vertical index
		int uIndex = animationSet[index, 1];
		int vIndex = animationSet[index, 0];

		// After a hit, blinking switches to the tile three rows lower during every other 0.1 s,
		// for 0.6 s in all. For example, hit tile row 2 becomes row 5 in the odd intervals.
		if(isBlinking) {
			blinkTimer += Time.deltaTime;
			float blinkInterval = 0.1f;
			int blinkIndex = Mathf.FloorToInt(blinkTimer / blinkInterval) % 2;
			vIndex += blinkIndex * 3;
			if(blinkTimer > blinkInterval * 6) {
				blinkTimer = 0;
				isBlinking = false;
			}
		}
		
   		// Build offset
   		// v coordinate is the bottom of the image in opengl so we need to invert.
   		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

   		renderer.material.SetTextureOffset ("_MainTex", offset);
   		renderer.material.SetTextureScale ("_MainTex", size);
	}

	/// <summary>
	/// Resetting the timer makes the new state start at frame 0, even mid-cycle.
	/// </summary>
	void ChangeState(CharacterState newState) {
		myState = newState;
		animationTimer = 0;
	}

	int[,] GetAnimationIndexList() {
		switch (myState) {
		case CharacterState.idle:
			return ANIMATION_INDEX_IDLE;
		case CharacterState.attackUp:
			return ANIMATION_INDEX_UP;
		case CharacterState.attackDown:
			return ANIMATION_INDEX_DOWN;
		case CharacterState.attackRight:
			return ANIMATION_INDEX_MID;
		case CharacterState.hit:
			return ANIMATION_INDEX_HIT;
		case CharacterState.dead:
			return ANIMATION_INDEX_DEAD;
		}

		return new int[0, 0];
	}

	/// <summary>
	/// Reruns Start to reset hp, state, flags and the HP bar. Awake doesn't rerun, so the singleton
	/// and hero texture stay as they were.
	/// </summary>
	public void RestartGame() {
		Start();
	}

	public float GetAttackX() {
		return ATTACK_RANGE_X;
	}

	public void BlockBossSuccess() {
		blockBossSuccess = true;
	}
}
