/*
 * Runs the single enemy on screen, either a tower or a boss. Awake sets the static instance, and
 * Start loads textures and places the sprite for the starting enemy number. AttackEnemy lowers hp
 * and, on the hit that brings it to zero, hands out rewards and decides whether the change should
 * flash white. While GameManager reports an enemy change, Update runs a five-second explosion
 * phase that ends in ReadyNewEnemy, which advances myNum and switches between towers and bosses. A
 * three-second fade phase follows and ends in ReadyNewEnemy2. Sprite frames are chosen by moving
 * material texture offsets, driven by per-gun fire timers and one shared blink timer.
 */
using UnityEngine;

public class EnemyControl : MonoBehaviour
{
	public GameObject white;
	public GameObject BackgroundGroup;
	public GameObject DeathTower;
	public GameObject DragonHead;
	public GameObject WitchStone;
	public GameObject Heart;
	/// <summary>
	/// Set in Awake, so it refers to the last EnemyControl that woke.
	/// </summary>
	public static EnemyControl instance;

	/// <summary>
	/// Fraction of max hp at or below which a hit reports health state 2 instead of starting a
	/// blink; with max hp 8 that is hp 2.4 or less.
	/// </summary>
	private const float NEAR_DEAD = 0.3f;
	/// <summary>
	/// White with zero alpha. Lerping between this and Color.white fades the white overlay in or
	/// out.
	/// </summary>
	private Color clear = new Color(1, 1, 1, 0);
	/// <summary>
	/// Reset to GetMaxHp(myNum) in Start and ReadyNewEnemy, and clamped to 0 by AttackEnemy.
	/// </summary>
	private float hp;
	/// <summary>
	/// Enemy number: 0 in the tutorial, 1 to 12 for towers (three per tower sheet), above 12 for
	/// the boss chosen by BossManager.
	/// </summary>
	private int myNum;
	/// <summary>
	/// Elapsed time of the 5 s explosion phase; changeTimer2 times the following 3 s fade phase.
	/// Both are reset only in ReadyNewEnemy2.
	/// </summary>
	private float changeTimer;
	private float changeTimer2;
	/// <summary>
	/// Takes the values 1, 2 or 3. It picks the background third, the step rule in getNextNum and
	/// the hp multiplier, and a value of 3 shifts tower frames down one row.
	/// </summary>
	private int BackgroundNum;
	private Texture2D holoTower;
	private Texture2D tower1;
	private Texture2D tower2;
	private Texture2D tower3;
	private Texture2D tower4;
	private Texture2D robot;
	private Texture2D death;
	private Texture2D dragon;
	private Texture2D witch;
	/// <summary>
	/// Tower placement. Each positionBossN/scaleBossN pair below is used for one boss type in Start
	/// and ReadyNewEnemy.
	/// </summary>
	private Vector3 position = new Vector3(4.951726f, 0.8453422f, 1);
	private Vector3 scale = new Vector3(0.93f, 1f, 0.93f);
	private Vector3 positionBoss1 = new Vector3(4.270266f, -0.282192f, 1);
	private Vector3 scaleBoss1 = new Vector3(0.7f, 1f, 0.7f);
	private Vector3 positionBoss2 = new Vector3(3.5f, 0f, 3);
	private Vector3 scaleBoss2 = new Vector3(1f, 1, 0.8f);
	private Vector3 positionBoss3 = new Vector3(20f, 1f, 4);
	private Vector3 scaleBoss3 = new Vector3(3.5f, 1, 1.75f);
	private Vector3 positionBoss4 = new Vector3(4.951726f, 0.8453422f, 1);
	private Vector3 scaleBoss4 = new Vector3(0.65f, 1, 0.65f);
	/// <summary>
	/// Grid of the tower sheet passed to SpriteAnimator; enemy 0 switches it to 1 by 2 for the holo
	/// sheet.
	/// </summary>
	private int uvAnimationTileX = 3;
	private int uvAnimationTileY = 3;
	/// <summary>
	/// Gun sheet of 4 columns by 2 rows: the top row holds normal frames and the bottom row blink
	/// frames.
	/// </summary>
	private int gunTileX = 4;
	private int gunTileY = 2;
	/// <summary>
	/// Seconds per gun frame. AnimateGun sets it on each call: 0.075 for towers, 0.1 for bosses.
	/// </summary>
	private float gunInterval = 0.075f;
	private GameObject dragonHeadUp;
	private GameObject dragonHeadMid;
	private GameObject dragonHeadDown;
	/// <summary>
	/// True while AnimateGun is mid-animation; IdleBoss skips its idle frames while this is set.
	/// </summary>
	private bool bossFiring;
	/// <summary>
	/// Drives the idle frame cycle in IdleBoss and wraps every idleDivision frames.
	/// </summary>
	private float bossIdleTimer;
	public bool isBossing { get; private set; }
	private UIPlayTween heartPlayTween;
	/// <summary>
	/// Set by BossPause; while true, Update skips IdleBoss.
	/// </summary>
	private bool isBossPause;

	void Awake()
	{
		instance = this;
		// Puts all three guns on frame 1. ChangeGunPic returns at once if the gunup child is
		// missing or inactive.
		ChangeGunPic(1, 0);
		if (DragonHead != null)
		{
			// Requires children named up, mid and down under DragonHead, because Transform.Find
			// returns null for a missing child.
			dragonHeadUp = DragonHead.transform.Find("up").gameObject;
			dragonHeadMid = DragonHead.transform.Find("mid").gameObject;
			dragonHeadDown = DragonHead.transform.Find("down").gameObject;
		}
		isBossing = false;
		isBossPause = false;
	}

	// Use this for initialization
	void Start()
	{
		// The tutorial loads only the holo sheet, which matches myNum being forced to 0 below.
		if (GameManager.instance.isTutorial)
		{
			holoTower = Resources.Load("Images/HoloTower") as Texture2D;
		}
		else
		{
			tower1 = Resources.Load("Images/Tower1") as Texture2D;
			tower2 = Resources.Load("Images/Tower2") as Texture2D;
			tower3 = Resources.Load("Images/Tower3") as Texture2D;
			tower4 = Resources.Load("Images/Tower4") as Texture2D;

			robot = Resources.Load("Images/Boss/Robot") as Texture2D;
			death = Resources.Load("Images/Boss/Death") as Texture2D;
			dragon = Resources.Load("Images/Boss/Dragon") as Texture2D;
			witch = Resources.Load("Images/Boss/Witch") as Texture2D;
		}

		// Zeroed gun timers mark every gun as idle, which BlinkGun relies on.
		upTimer = 0;
		midTimer = 0;
		downTimer = 0;

		myNum = GameManager.startEnemyNum;
		if (GameManager.instance.isTutorial)
		{
			myNum = 0;
		}
		ChangeTowerPic(myNum);
		hp = GetMaxHp(myNum);
		isBlinking = false;
		blinkTimer = 0;
		changeTimer = 0;
		bossFiring = false;
		bossIdleTimer = 0;
		BackgroundNum = 1;
		// The bar takes a fraction of max hp, which is 1 here because hp was just set to the
		// maximum.
		GameNGUI.instance.SetHPEnemy(hp / GetMaxHp(myNum));
		if (myNum <= 12)
		{
			transform.position = position;
			transform.localScale = scale;
		}
		else
		{
			int boss = BossManager.instance.currentBoss;
			if (boss == (int)Boss.BossType.fire)
			{
				transform.position = positionBoss1;
				transform.localScale = scaleBoss1;
			}
			if (boss == (int)Boss.BossType.death)
			{
				transform.position = positionBoss2;
				transform.localScale = scaleBoss2;
			}
			if (boss == (int)Boss.BossType.dragon)
			{
				transform.position = positionBoss3;
				transform.localScale = scaleBoss3;
			}
			if (boss == (int)Boss.BossType.witch)
			{
				transform.position = positionBoss4;
				transform.localScale = scaleBoss4;
			}
		}

		// A forward-only tween on Heart that enables it before playing and disables it when done.
		// AttackEnemy plays it when a boss defeat grants a heart.
		heartPlayTween = gameObject.AddComponent<UIPlayTween>();
		heartPlayTween.tweenTarget = Heart;
		heartPlayTween.disableWhenFinished = AnimationOrTween.DisableCondition.DisableAfterForward;
		heartPlayTween.ifDisabledOnPlay = AnimationOrTween.EnableCondition.EnableThenPlay;
		heartPlayTween.playDirection = AnimationOrTween.Direction.Forward;
		heartPlayTween.resetOnPlay = true;
	}

	// Update is called once per frame
	private bool toWhite;
	/// <summary>
	/// Accumulates real frame time during the explosion phase; each time it passes 0.3 s one bomb
	/// effect is spawned.
	/// </summary>
	private float bombTimer;
	void Update()
	{
		// Phase one runs changeTimer from 0 to 5 s and phase two runs changeTimer2 from 0 to 3 s.
		// The branch is picked by whether changeTimer has reached 5.
		if (GameManager.instance.isChangingEnemy)
		{
			if (changeTimer < 5f)
			{
				if (isBossing && changeTimer < 1.5f)
				{
					//do nothing
				}
				else
				{
					if (changeTimer < 3f)
					{
						if (toWhite)
						{
							// For bosses the fade-in waits 1.5 s and then ramps over the remaining
							// 1.5 s, so at changeTimer 2.25 the alpha is (2.25-1.5)/1.5 = 0.5. For
							// towers it ramps from 0 to 3 s, giving 0.5 at 1.5 s.
							white.renderer.material.color = Color.Lerp(clear, Color.white, (changeTimer - (isBossing ? 1.5f : 0)) / (3f - (isBossing ? 1.5f : 0)));
						}
					}
					else
					{
						if (toWhite)
						{
							white.renderer.material.color = Color.white;
						}
					}
				}

				bombTimer += Time.deltaTime;
				if (bombTimer > 0.3f)
				{
					bombTimer = 0;
					// Random position within x 2 to 6.5 and y -4 to 3, at z -10.
					EffectManager.instance.CreateEffect(new Vector3(Random.Range(2f, 6.5f), Random.Range(-4f, 3f), -10), EffectManager.EffectName.Bomb);
				}

				changeTimer += Time.deltaTime;

				// Runs on exactly one frame: once changeTimer reaches 5, later frames take the
				// second branch, so ReadyNewEnemy is not repeated.
				if (changeTimer >= 5f)
				{
					if (toWhite)
					{
						white.renderer.material.color = Color.white;
					}
					ReadyNewEnemy();
				}
			}
			else if (changeTimer2 < 3f)
			{
				// Fades the overlay out over the first 1.5 s. From 1.5 s until 3 s the music call
				// is made on every frame of this window.
				if (changeTimer2 < 1.5f)
				{
					if (toWhite)
					{
						white.renderer.material.color = Color.Lerp(Color.white, clear, changeTimer2 / 1.5f);
					}
				}
				else
				{
					if (toWhite)
					{
						white.renderer.material.color = clear;
					}

					if (isBossing)
					{
						SoundManager.instance.PlayBoss();
					}
					else
					{
						SoundManager.instance.PlayGameplay();
					}
				}

				changeTimer2 += Time.deltaTime;

				if (changeTimer2 >= 3f)
				{
					if (toWhite)
					{
						white.renderer.material.color = clear;
					}
					// Resetting both timers there lets the next enemy change start again at phase
					// one.
					ReadyNewEnemy2();
				}
			}

		}

		// For towers, ChangeTowerPic advances blinkTimer and ends the blink. For bosses it only
		// sets the base frame, and IdleBoss advances the timer.
		if (isBlinking)
		{
			ChangeTowerPic(myNum);
			BlinkGun();
		}

		if (isBossing && !isBossPause)
		{
			IdleBoss();
		}
	}



	float blinkTime = 0.1f;
	bool isBlinking;
	float blinkTimer;
	/// <summary>
	/// Tower numbers map to sheets in groups of three and are reduced to 1 to 3. The frame index is
	/// num+2, plus 3 on background 3, and num-1 in the blink state. Example: num 8 uses tower3 with
	/// num 2, giving index 4, or 7 on background 3, or 1 while blinking.
	/// </summary>
	private void ChangeTowerPic(int num)
	{
		if (num <= 12)
		{
			if (num == 0)
			{
				renderer.material.mainTexture = holoTower;
				uvAnimationTileX = 1;
				uvAnimationTileY = 2;
				num = 1;
			}
			else if (num <= 3)
			{
				renderer.material.mainTexture = tower1;
			}
			else if (num <= 6)
			{
				renderer.material.mainTexture = tower2;
				num -= 3;
			}
			else if (num <= 9)
			{
				renderer.material.mainTexture = tower3;
				num -= 6;
			}
			else if (num <= 12)
			{
				renderer.material.mainTexture = tower4;
				num -= 9;
			}


			int index = num + 2;
			if (GameManager.instance.isTutorial)
			{
				index = 1;
			}

			if (BackgroundNum == 3)
			{
				index += 3;
			}


			if (isBlinking)
			{
				// The blink clock slows by SkillSlow.NewTimeScale while the time or vastExplosion
				// skill is active, matching the other animation timers.
				blinkTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
				                                || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
				// Alternates every 0.1 s. At blinkTimer 0.12, RoundToInt(1.2) is 1 (odd), so the
				// blink frame shows; at 0.22 the result is 2, so the normal frame shows.
				bool blinkState = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
				if (blinkState)
				{
					index = num - 1;
					if (GameManager.instance.isTutorial)
					{
						index = 0;
					}
				}
				// The blink stops after just over 0.4 s, about two on/off cycles.
				if (blinkTimer > 0.4f)
				{
					blinkTimer = 0;
					isBlinking = false;
				}
			}

			SpriteAnimator.AnimateToIndex(renderer, uvAnimationTileX, uvAnimationTileY, index);
		}
		else
		{
			int boss = BossManager.instance.currentBoss;
			if (boss == (int)Boss.BossType.fire)
			{
				renderer.material.mainTexture = robot;
				AnimateBossTo(0, 0);
			}
			else if (boss == (int)Boss.BossType.death)
			{
				renderer.material.mainTexture = death;
				AnimateBossTo(0, 0);
			}
			else if (boss == (int)Boss.BossType.dragon)
			{
				renderer.material.mainTexture = dragon;
				// The dragon uses no grid. The material gets offset (0.5, 0.5) and scale (0.5,
				// 0.15).
				Vector2 offsetBoss = new Vector2(0.5f, 1f - 0.85f);
				Vector2 scaleBoss = new Vector2(0.5f, 1f - 0.5f);
				renderer.material.SetTextureOffset("_MainTex", scaleBoss);
				renderer.material.SetTextureScale("_MainTex", offsetBoss);
			}
			else if (boss == (int)Boss.BossType.witch)
			{
				renderer.material.mainTexture = witch;
				AnimateBossTo(0, 0);
			}
		}
	}

	float upTimer;
	float midTimer;
	float downTimer;
	/// <summary>
	/// Repaints only guns whose fire timer is 0, so a gun mid-fire keeps its frame. ChangeGunPic
	/// picks the blink row from the shared blink state.
	/// </summary>
	private void BlinkGun()
	{
		if (upTimer == 0)
		{
			ChangeGunPic(1, 1);
		}
		if (midTimer == 0)
		{
			ChangeGunPic(1, 2);
		}
		if (downTimer == 0)
		{
			ChangeGunPic(1, 3);
		}
	}

	/// <summary>
	/// num is a 1-based frame whose column is (num-1) % 4. gunPosition 0 sets all three guns; 1, 2
	/// and 3 set up, mid and down. Example: frame 3 not blinking gives scale (0.25, 0.5) and offset
	/// (0.5, 0.5); blinking drops the offset y to 0.
	/// </summary>
	private void ChangeGunPic(int num, int gunPosition)
	{
		// Guns are deactivated during bosses by ReadyNewEnemy, and this guard makes the call a
		// no-op then.
		if (transform.Find("gunup") == null || !transform.Find("gunup").gameObject.activeSelf)
		{
			return;
		}

		Vector2 scale = new Vector2(1f / gunTileX, 1f / gunTileY);
		int tenderNum = (num - 1) % (gunTileX);
		int blinkPart = 0;
		if (isBlinking)
		{
			bool blinkState = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
			if (blinkState)
			{
				blinkPart = 1;
			}
		}
		Vector2 offset = new Vector2(tenderNum * scale.x, 1f - scale.y - blinkPart * scale.y);

		GameObject gunObjUp = transform.Find("gunup").gameObject;
		GameObject gunObjMid = transform.Find("gunmid").gameObject;
		GameObject gunObjDown = transform.Find("gundown").gameObject;

		if (gunPosition == 0)
		{
			gunObjUp.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjUp.renderer.material.SetTextureScale("_MainTex", scale);
			gunObjMid.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjMid.renderer.material.SetTextureScale("_MainTex", scale);
			gunObjDown.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjDown.renderer.material.SetTextureScale("_MainTex", scale);
		}
		else if (gunPosition == 1)
		{
			gunObjUp.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjUp.renderer.material.SetTextureScale("_MainTex", scale);
		}
		else if (gunPosition == 2)
		{
			gunObjMid.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjMid.renderer.material.SetTextureScale("_MainTex", scale);
		}
		if (gunPosition == 3)
		{
			gunObjDown.renderer.material.SetTextureOffset("_MainTex", offset);
			gunObjDown.renderer.material.SetTextureScale("_MainTex", scale);
		}
	}

	/// <summary>
	/// Advances the timer of the chosen gun by one frame's time and derives frame =
	/// RoundToInt(timer / gunInterval) + 1. It returns true and resets that gun when the animation
	/// ends, and false otherwise. Example: at 0.075, a timer of 0.34 gives RoundToInt(4.53) = 5, so
	/// frame 5 ends the animation.
	/// </summary>
	public bool AnimateGun(int gunPosition)
	{
		if (myNum <= 12)
		{
			gunInterval = 0.075f;
		}
		else
		{
			gunInterval = 0.1f;
		}

		float timer = 0;
		if (gunPosition == 1)
		{
			upTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
			                             || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
			timer = upTimer;
		}
		else if (gunPosition == 2)
		{
			midTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
			                              || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
			timer = midTimer;
		}
		else if (gunPosition == 3)
		{
			downTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
			                               || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
			timer = downTimer;
		}
		// Any gunPosition other than 1 to 3 leaves timer at 0, so the frame stays 1 and the call
		// never returns true.
		int frame = Mathf.RoundToInt(timer / gunInterval) + 1;

		// && binds tighter than ||, so the dragon boss ends at frame 4 while everything else ends
		// at frame 5.
		if (frame > 4 || isBossing && BossManager.instance.currentBoss == (int)Boss.BossType.dragon && frame > 3)
		{
			ChangeGunPic(1, gunPosition);
			if (gunPosition == 1)
			{
				upTimer = 0;
			}
			else if (gunPosition == 2)
			{
				midTimer = 0;
			}
			else if (gunPosition == 3)
			{
				downTimer = 0;
			}			

			// Clearing this hands the boss sprite back to IdleBoss.
			bossFiring = false;

			return true;
		}
		else
		{
			// Marks that a fire animation is running, so IdleBoss leaves the boss's fire frames.
			bossFiring = true;
			if (!isBossing)
			{
				ChangeGunPic(frame, gunPosition);
			}
			else
			{
				AnimateBoss(frame, gunPosition);
			}

			return false;
		}
	}

	public void AttackEnemyPercentage(float percentage)
	{
		// percentage is on a 0 to 100 scale and the damage is rounded up; 25 percent of 9.6 is
		// 2.4, which becomes 3.
		AttackEnemy(Mathf.CeilToInt(percentage * 0.01f * GetMaxHp(myNum)));
	}

	public void AttackEnemy(float damage)
	{
		if (GameManager.instance.isGameEnd)
		{
			return;
		}
		
		// Captured before damage so the defeat and its rewards come only on the hit that first
		// brings hp to 0.
		bool hpZero = hp <= 0;

		// While a WitchBarrier exists during a boss, a hit has no effect at all: no sound, score
		// or hp change.
		if (isBossing && WitchBarrier.instance != null)
		{
			return;
		}

		// In the tutorial hp never drops, but sound, score and effects still run.
		if (!GameManager.instance.isTutorial)
		{
			hp -= damage;
		}
		if (damage <= 3f)
		{
			SoundManager.instance.PlaySound(SoundManager.SoundType.towerHit);
		}
		else
		{
			SoundManager.instance.PlaySound(SoundManager.SoundType.towerHitBig);
		}
		ScoreManager.instance.AttackEnemy(Mathf.CeilToInt(damage));

		// Later hits at zero skip the rewards but still recompute toWhite and run the hit effects.
		if (hp <= 0)
		{
			hp = 0;

			if (!hpZero)
			{
				ScoreManager.instance.DestroyEnemy();
				GameManager.instance.EnemyDefeat();
				EnemyManager.instance.DestroyExplosion();

				SoundManager.instance.PlaySound(SoundManager.SoundType.towerDie);

				if (!isBossing)
				{
					MissionManager.instance.DefeatEnemy();
					GameManager.instance.AddTowerDestroyed();
					if (GameManager.round == 1)
					{
						SkillManager.instance.HealAfterDefeatEnemy();
					}
				}
				else
				{
					SkillManager.instance.HealAfterDefeatBoss();
					// Hearts stored in PlayerPrefs default to 2 and are granted only while below
					// 3, so the count never passes 3 here.
					int heartAmount = PlayerPrefs.GetInt("heartAmount", 2);
					if (heartAmount < 3)
					{
						PlayerPrefs.SetInt("heartAmount", heartAmount + 1);
						heartPlayTween.Play(true);
					}
					
					// 99 remains only if currentBoss matches none of the four types.
					int coins = 99;
					if (BossManager.instance.currentBoss == (int)Boss.BossType.fire)
					{
						coins = 300;
					}
					if (BossManager.instance.currentBoss == (int)Boss.BossType.death)
					{
						coins = 500;
					}
					if (BossManager.instance.currentBoss == (int)Boss.BossType.dragon)
					{
						coins = 700;
					}
					if (BossManager.instance.currentBoss == (int)Boss.BossType.witch)
					{
						coins = 999;
					}
					
					CoinManager.instance.AddCoin(coins, new Vector3(5.5f, -1f, 0f));
				}
			}

			int nextNum = getNextNum();
			// Flashes white when the next number starts a new sheet (4, 7, 10 or 13, each leaving
			// 1 mod 3) or when a boss was beaten. Example: round 1, background 1, myNum 1 gives
			// next 4, so toWhite is true.
			toWhite = nextNum % 3 == 1 || isBossing;
		}
		else
		{
			// Above 30 percent of max hp a hit starts a fresh 0.4 s blink; at or below it the
			// near-dead health state is reported instead.
			if (hp <= GetMaxHp(myNum) * NEAR_DEAD)
			{
				EnemyManager.instance.setCurrentHealth(2);
			}
			else
			{
				isBlinking = true;
				blinkTimer = 0;
			}
		}

		EffectManager.instance.CreateEffect(Vector3.zero, EffectManager.EffectName.TowerHitSmoke);
		// Shake level 1 for damage up to 2, 2 for up to 4, and 3 above that.
		ScreenShakeManager.instance.Shake(damage <= 2f ? 1 : (damage <= 4f ? 2 : 3));
		GameNGUI.instance.SetHPEnemy(hp / (GetMaxHp(myNum)));
	}

	public Quaternion GetUpRotation()
	{
		// Requires a gunup child.
		Transform gunup = transform.Find("gunup");
		return gunup.rotation;
	}

	public void RestartGame()
	{
		// Rerunning Start resets hp, timers, flags and placement for a new game.
		Start();
	}

	/// <summary>
	/// Called once at the end of the explosion phase. Number 13 starts the first boss and hides the
	/// guns. Past 13, the dragon boss is recreated, with myNum still increasing. Any other boss
	/// sends play back to tower 1 with a new background, and the witch also advances the round.
	/// </summary>
	private void ReadyNewEnemy()
	{
		NextNum();
		if (myNum == 13)
		{
			bossFiring = false;
			BossManager.instance.CreateBoss();
			Debug.Log("Num == 13: Current Boss is " + BossManager.instance.currentBoss);
			isBossing = true;
			isBossPause = false;
			transform.Find("gunup").gameObject.SetActive(false);
			transform.Find("gunmid").gameObject.SetActive(false);
			transform.Find("gundown").gameObject.SetActive(false);
		}
		else if (myNum > 13)
		{
			if (BossManager.instance.currentBoss == (int)Boss.BossType.dragon)
			{
				bossFiring = false;
				BossManager.instance.CreateBoss();
				isBossing = true;
				isBossPause = false;
			}
			else
			{
				myNum = 1;
				isBossing = false;
				transform.Find("gunup").gameObject.SetActive(true);
				transform.Find("gunmid").gameObject.SetActive(true);
				transform.Find("gundown").gameObject.SetActive(true);
				switch (BossManager.instance.currentBoss)
				{
				case (int)Boss.BossType.fire:
					BackgroundNum = 2;
					break;
				case (int)Boss.BossType.death:
					BackgroundNum = 3;
					break;
				case (int)Boss.BossType.dragon:
					BackgroundNum = 3;
					break;
				case (int)Boss.BossType.witch:
					GameManager.round++;
					BackgroundNum = 1;
					break;
				}
				ChangeBackground();
			}

		}

		// The ghost appears only on 3, 6, 9 and 12, the last tower of each sheet.
		GameObject ghost = transform.Find("ghost").gameObject;
		if (myNum == 3 || myNum == 6 || myNum == 9 || myNum == 12)
		{
			ghost.SetActive(true);
		}
		else
		{
			ghost.SetActive(false);
		}

		// Runs after ChangeBackground so the new BackgroundNum already affects the hp multiplier.
		hp = GetMaxHp(myNum);
		ChangeTowerPic(myNum);
		CountDownManager.instance.ChangeEnemy();
		EnemyManager.instance.setCurrentTower(myNum);
		EnemyManager.instance.setCurrentHealth(1);
		EnemyManager.instance.GetNewEnemyWave();
		GameNGUI.instance.SetHPEnemy(hp / GetMaxHp(myNum));

		// Every boss prop is hidden first; the branch below re-enables the one for the current
		// boss. All three fields must be assigned.
		DeathTower.SetActive(false);
		DragonHead.SetActive(false);
		WitchStone.SetActive(false);
		
		if (myNum <= 12)
		{
			transform.position = position;
			transform.localScale = scale;
		}
		else
		{
			int boss = BossManager.instance.currentBoss;
			if (boss == (int)Boss.BossType.fire)
			{
				transform.position = positionBoss1;
				transform.localScale = scaleBoss1;
				ChangeTowerPic(myNum);
			}
			if (boss == (int)Boss.BossType.death)
			{
				transform.position = positionBoss2;
				transform.localScale = scaleBoss2;
				ChangeTowerPic(myNum);
				DeathTower.SetActive(true);

			}
			if (boss == (int)Boss.BossType.dragon)
			{
				transform.position = positionBoss3;
				transform.localScale = scaleBoss3;
				ChangeTowerPic(myNum);
				DragonHead.SetActive(true);
			}
			if (boss == (int)Boss.BossType.witch)
			{
				transform.position = positionBoss4;
				transform.localScale = scaleBoss4;
				ChangeTowerPic(myNum);
				WitchStone.SetActive(true);
			}
		}
	}

	private void ReadyNewEnemy2()
	{
		// Zeroing both timers ends the change sequence in Update's terms.
		changeTimer = 0;
		changeTimer2 = 0;
		GameManager.instance.EnemyReady();
		if (ShopManager.isMegaBall())
		{
			WizardControl.instance.UpgradeBallToMax();
		}
	}

	/// <summary>
	/// The parameter shadows the field. Towers get 8, 12, 16 or 20 by sheet, times 1.2 from round 2
	/// or after round 1's first background. Example: 5 in round 1 on background 2 gives 12 * 1.2 =
	/// 14.4. Boss hp comes from BossManager without the multiplier.
	/// </summary>
	private float GetMaxHp(int myNum)
	{
		float result = 0f;
		if (myNum <= 3)
		{
			result = 8f;
		}
		else if (myNum <= 6)
		{
			result = 12;
		}
		else if (myNum <= 9)
		{
			result = 16;
		}
		else if (myNum <= 12)
		{
			result = 20;
		}
		else
		{
			return BossManager.instance.GetBossHP();
		}

		if ((GameManager.round == 1 && BackgroundNum >= 2) || GameManager.round >= 2)
		{
			result *= 1.2f;
		}
		return result;
	}



	/// <summary>
	/// animate the boss
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="gunPosition">Gun position: 1 for up, 2 for mid, 3 for down.</param>
	private void AnimateBoss(int index, int gunPosition)
	{
		// The fire boss uses an 8 by 4 sheet. Mid fires from columns 0 to 3 of row 1 and up from
		// columns 4 to 7 of row 1. Down uses columns 4 to 7 of row 0, since index 1 to 4 plus 3
		// gives 4 to 7. Blinking moves down two rows.
		int boss = BossManager.instance.currentBoss;

		if (boss == (int)Boss.BossType.fire)
		{

			int uIndex = 0;
			int vIndex = 0;
			if (gunPosition == 3)		//down
			{
				uIndex = 3 + index;
				vIndex = 0;
			}
			else if (gunPosition == 2)	//mid
			{
				uIndex = index - 1;
				vIndex = 1;
			}
			else if (gunPosition == 1)	//up
			{
				uIndex = 3 + index;
				vIndex = 1;
			}

			if (isBlinking)
			{
				bool blinkState = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
				if (blinkState)
				{
					vIndex += 2;
				}
			}

			AnimateBossTo(uIndex, vIndex);
		}
		else if (boss == (int)Boss.BossType.death)
		{
			// The death sheet's row is the gun position; row 5 replaces it after the listed spawn
			// types, and blinking moves right by five columns.
			int uIndex = index - 1;
			int vIndex = gunPosition;

			EnemyWave.SpawnType latestSpawnType = EnemyManager.instance.getLatestSpawnType();
			if (latestSpawnType == EnemyWave.SpawnType.Sh
			    || latestSpawnType == EnemyWave.SpawnType.Sm
			    || latestSpawnType == EnemyWave.SpawnType.Sw
			    || latestSpawnType == EnemyWave.SpawnType.Dm
			    || latestSpawnType == EnemyWave.SpawnType.Dw)
			{
				vIndex = 5;
			}

			if (isBlinking)
			{
				bool blinkState = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
				if (blinkState)
				{
					uIndex += 5;
				}
			}

			AnimateBossTo(uIndex, vIndex);
		}
		else if (boss == (int)Boss.BossType.dragon)
		{
			// The dragon's frames live on its three heads, so the fire frame and blink state are
			// forwarded to the head that fires.
			bool isToBlink = false;

			if (isBlinking)
			{
				isToBlink = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
			}

			if (gunPosition == 1)
			{
				dragonHeadUp.GetComponent<DragonHead>().ToBlink(isToBlink);
				dragonHeadUp.GetComponent<DragonHead>().Fire(index);
			}
			else if (gunPosition == 2)
			{
				dragonHeadMid.GetComponent<DragonHead>().ToBlink(isToBlink);
				dragonHeadMid.GetComponent<DragonHead>().Fire(index);
			}
			else if (gunPosition == 3)
			{
				dragonHeadDown.GetComponent<DragonHead>().ToBlink(isToBlink);
				dragonHeadDown.GetComponent<DragonHead>().Fire(index);
			}
		}
		else if (boss == (int)Boss.BossType.witch)
		{
			Debug.LogError("Wrong Witch Animation");
		}
	}

	/// <summary>
	/// While bossing, both Death.instance and Dragon.instance must exist. || short-circuits, so
	/// BlockTackle is not called when BlockDeath already returned true.
	/// </summary>
	public bool BlockBoss()
	{
		bool result = false;
		if (isBossing)
		{
			result = Death.instance.BlockDeath();
			result = result || Dragon.instance.BlockTackle();
		}
		return result;
	}

	/// <summary>
	/// Turns a column and a row counted from the top into texture offset and scale. Example: fire
	/// boss at (5, 1) gets scale (0.125, 0.25) and offset (0.625, 0.5).
	/// </summary>
	private void AnimateBossTo(int uIndex, int vIndex)
	{
		int boss = BossManager.instance.currentBoss;

		float BossUTileX = 0;
		float BossVTileY = 0;

		if (boss == (int)Boss.BossType.fire)
		{
			BossUTileX = 8f;
			BossVTileY = 4f;
		}
		else if (boss == (int)Boss.BossType.death)
		{
			BossUTileX = 10f;
			BossVTileY = 7f;
		}
		else if (boss == (int)Boss.BossType.witch)
		{
			BossUTileX = 6f;
			BossVTileY = 4f;
		}

		Vector2 tileScale = new Vector2(1f / BossUTileX, 1f / BossVTileY);
		Vector2 tileOffset = new Vector2(uIndex * tileScale.x, 1f - tileScale.y - vIndex * tileScale.y);
		renderer.material.SetTextureOffset("_MainTex", tileOffset);
		renderer.material.SetTextureScale("_MainTex", tileScale);
	}

	/// <summary>
	/// While not firing, steps through columns 0 to 3 (0 to 5 for the witch) every 0.1 s on row 0,
	/// or on row 2 during the blink state. The column is read before the timer advances, and the
	/// timer wraps at 0.4 s (0.6 s for the witch). The blink clock advances even while firing.
	/// </summary>
	private void IdleBoss()
	{
		int uIndex = 0;
		int vIndex = 0;
		float bossTimeInterval = blinkTime;
		int idleDivision = 4;
		int boss = BossManager.instance.currentBoss;
		if (!bossFiring)
		{
			if (boss == (int)Boss.BossType.fire)
			{
				uIndex = Mathf.FloorToInt(bossIdleTimer / bossTimeInterval);
				bossIdleTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
				                                   || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
				if (bossIdleTimer >= idleDivision * bossTimeInterval)
				{
					bossIdleTimer = 0;
				}
			}
			else if (boss == (int)Boss.BossType.death)
			{
				uIndex = Mathf.FloorToInt(bossIdleTimer / bossTimeInterval);
				bossIdleTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
				                                   || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
				if (bossIdleTimer >= idleDivision * bossTimeInterval)
				{
					bossIdleTimer = 0;
				}
			}
			else if (boss == (int)Boss.BossType.dragon)
			{
				uIndex = Mathf.FloorToInt(bossIdleTimer / bossTimeInterval);
				bossIdleTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
				                                   || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
				if (bossIdleTimer >= idleDivision * bossTimeInterval)
				{
					bossIdleTimer = 0;
				}
			}
			else if (boss == (int)Boss.BossType.witch)
			{
				idleDivision = 6;
				uIndex = Mathf.FloorToInt(bossIdleTimer / bossTimeInterval);
				bossIdleTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
				                                   || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
				if (bossIdleTimer >= idleDivision * bossTimeInterval)
				{
					bossIdleTimer = 0;
				}
			}
		}

		bool blinkState = false;

		if (isBlinking)
		{
			blinkTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
			                                || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1f);
			blinkState = Mathf.RoundToInt(blinkTimer / blinkTime) % 2 == 1;
			if (blinkState)
			{
				vIndex = 2;
			}
			if (blinkTimer > 0.4f)
			{
				blinkTimer = 0;
				isBlinking = false;
			}
		}

		if (!bossFiring)
		{
			if (boss == (int)Boss.BossType.fire)
			{
				AnimateBossTo(uIndex, vIndex);
			}
			else if (boss == (int)Boss.BossType.death)
			{
				AnimateBossTo(uIndex, vIndex);
			}
			else if (boss == (int)Boss.BossType.dragon)
			{
				// The dragon's body is not repainted here; only the blink state reaches its heads.
				dragonHeadUp.GetComponent<DragonHead>().ToBlink(blinkState);
				dragonHeadMid.GetComponent<DragonHead>().ToBlink(blinkState);
				dragonHeadDown.GetComponent<DragonHead>().ToBlink(blinkState);
			}
			else if (boss == (int)Boss.BossType.witch)
			{
				AnimateBossTo(uIndex, vIndex);
			}
		}
	}

	private void ChangeBackground()
	{
		// Each of the four layers keeps its y offset and moves to x = (BackgroundNum-1)/3: 0,
		// about 0.333 or about 0.667.
		Renderer rend = BackgroundGroup.transform.Find("BGBack").renderer;
		Vector2 offset = rend.material.GetTextureOffset("_MainTex");
		offset.x = (BackgroundNum - 1) * 1f / 3;
		rend.material.SetTextureOffset("_MainTex", offset);
		rend = BackgroundGroup.transform.Find("BGBG").renderer;
		offset = rend.material.GetTextureOffset("_MainTex");
		offset.x = (BackgroundNum - 1) * 1f / 3;
		rend.material.SetTextureOffset("_MainTex", offset);
		rend = BackgroundGroup.transform.Find("BGMid").renderer;
		offset = rend.material.GetTextureOffset("_MainTex");
		offset.x = (BackgroundNum - 1) * 1f / 3;
		rend.material.SetTextureOffset("_MainTex", offset);
		rend = BackgroundGroup.transform.Find("BGFront").renderer;
		offset = rend.material.GetTextureOffset("_MainTex");
		offset.x = (BackgroundNum - 1) * 1f / 3;
		rend.material.SetTextureOffset("_MainTex", offset);
	}

	public void BossPause()
	{
		// Only the idle animation stops; firing animations and hits are unaffected.
		isBossPause = true;
	}

	public void BossResume()
	{
		isBossPause = false;
	}

	/// <summary>
	/// Computes the next number without changing myNum, so AttackEnemy can preview it. In round 1,
	/// background 1 steps by 3 (1, 4, 7, 10, 13), background 2 skips the ghost towers (1, 2, 4, 5,
	/// 7 and on to 13), and background 3 steps by 1. Later rounds always step by 1.
	/// </summary>
	private int getNextNum()
	{
		int tempNum = myNum;

		if (GameManager.round == 1)
		{
			switch (BackgroundNum)
			{
			case 1:
				tempNum += 3;
				break;
			case 2:
				if (tempNum == 2 || tempNum == 5 || tempNum == 8 || tempNum == 11)
				{
					tempNum += 2;
				}
				else
				{
					tempNum += 1;
				}
				break;
			case 3:
				tempNum += 1;
				break;
			}
		}
		else
		{
			tempNum += 1;
		}

		return tempNum;
	}

	private void NextNum()
	{
		// Commits the step previewed by getNextNum.
		myNum = getNextNum();
	}

	public int getCurrentBackgroundTime()
	{
		// Returns BackgroundNum, which is 1, 2 or 3.
		return BackgroundNum;
	}
}
