/**********************************************************************
 *  eySkillManager.cs
 * スキル発動タイミング、種類、ミッション状況を管理。
 * MagicBubble表示時はTestTimerを止める。
 * MagicBubble表示は、タイマーによる抽選だけでなく、
 * ロード完了・スキル終了・スキルのN撃目・負けて時間経過などで呼ばれる。
 * TutorialStep<6はStart表示がOFFであることに注意。
 * MagicBubbleのCloseを押す前のtestTimer++を除去するのはだめ。
********************************************************************** */

using UnityEngine;
using System.Collections.Generic;

/**********************************************************************
 *  SkillMission
********************************************************************** */
public class SkillMission
{
	// ミッション対象スキルぶんだけ。
	public static SkillMission[] skillMissions = new SkillMission[]
	{
        new SkillMission("Sharp Eyes", "Defeat a tower in a game",
        "Shoot the fully charged magic ball 2 times in a game", "Use one of the magic skills 3 times in a game", 1000),
        new SkillMission("Heal", "Defeat 3 towers in a game",
        "Shoot the fully charged magic ball 4 times in a game", "use 'Sharp Eyes' 3 times in a game", 1500),
      new SkillMission("Hands of Fire", "Defeat 6 towers in a game",
        "Shoot the fully charged magic ball 8 times in a game", "Use 'Heal' 3 times in a game", 2000),
      new SkillMission("Upsized Ball", "Defeat 9 towers in a game",
        "Shoot the fully charged magic ball 12 times in a game", "Use 'Hand of Fire' 3 times in a game", 2500),
      new SkillMission("Gigantic Explosion", "Defeat 12 towers in a game",
        "Shoot the fully charged magic ball 15 times in a game", "Use 'Up sized ball' 3 time in a game", 3000),
	};
	
    // 名前
    string skillName;
    // 内容
    string descEnemy, descBall, descSkill;
	// コイン
	int coin;
	
	private SkillMission(string name, string descEnemy, string descBall, string descSkill, int coin)
	{
		this.skillName = name;
		this.descEnemy = descEnemy;
		this.descBall = descBall;
		this.descSkill = descSkill;
		this.coin = coin;
	}
	
	/// <summary>
	/// Mission ids are 1-based. For example, id 1 reads skillMissions[0] ("Sharp Eyes") and id 5
	/// reads index 4; id 0 or anything above 5 indexes outside the array and throws.
	/// </summary>
	public static string getName(int id)
	{
		// 番号はスキル番号同様に1からはじまるが、
		// SkillMissionは0から始まるため、-1する。
		return skillMissions[id-1].skillName;
	}
	
    /// <summary>
    /// Uses the same 1-based lookup as getName and returns the tower-defeat text, e.g. id 3 gives
    /// "Defeat 6 towers in a game".
    /// </summary>
    public static string getDescEnemy(int id)
	{
		return skillMissions[id-1].descEnemy;
	}
	
    /// <summary>
    /// Returns the charged-ball text for the 1-based id, e.g. id 2 gives the four-shots mission.
    /// </summary>
    public static string getDescBall(int id)
	{
		return skillMissions[id-1].descBall;
	}
	
    /// <summary>
    /// Returns the skill-use text for the 1-based id.
    /// </summary>
    public static string getDescSkill(int id)
	{
		return skillMissions[id-1].descSkill;
	}
	
    /// <summary>
    /// Returns the coin reward for the 1-based id; the table rises by 500 per row, from 1000 at id
    /// 1 to 3000 at id 5.
    /// </summary>
    public static int getCoinAmount(int id)
	{
		return skillMissions[id-1].coin;
	}
	
}

/**********************************************************************
 *  SkillManager
********************************************************************** */
public class SkillManager : MonoBehaviour 
{
	/// <summary>
	/// The Update lottery picks one of these and ActivateSkill dispatches it; none marks that no
	/// skill is active in activeSkill.
	/// </summary>
	public enum Skills
	{
		none,

        coin,
        freeDamage,
        hadoken,
        vastExplosion,
        golem,
        sharpEye,
        fire,
        heal,
        shield,
        time,
        
	    lighting,

        upgrade,
	}

	/// <summary>
	/// Lane for the skills that travel along a path (lighting and golem); every other skill is
	/// shown with none.
	/// </summary>
	public enum SkillDirection
	{
		up,
		mid,
		down,

		none
	}
	
	/// <summary>
	/// Seconds between automatic regression heals; regressionTimer counts up to this in Update when
	/// isRegression is set.
	/// </summary>
	public const float regressionTime = 20f;
	
	/// <summary>
	/// Set in Awake so the public methods can be reached without a reference; if several instances
	/// exist, the last one to wake wins.
	/// </summary>
	public static SkillManager instance;
	
    /// <summary>
    /// Counts up only while isReady is true; when it reaches testTime Update draws a skill. It is
    /// reset to 0 on each draw, in MagicBubbleDisappear and in EndSkillEffect.
    /// </summary>
    float testTimer;
    float testTime = 4.5f;
    /// <summary>
    /// Set by ActivateSkill and cleared back to none only by EndSkillEffect called with the same
    /// skill.
    /// </summary>
    Skills activeSkill;
	
	// MagicBubbleは表示可能か
	bool isReady;
	// 固定スキルがあるか
    bool hasNextSkill;
    /// <summary>
    /// Replaces the random draw while hasNextSkill is true; CreateMagicBubble clears the flag once
    /// a bubble is actually created.
    /// </summary>
    Skills nextSkill;
	
	// MagicBubbleの実体。表示はしていない。
	GameObject magicBubble;
	
	// 雷槍の軌道表示物
	GameObject skillDirection;

	GameObject skillShield;
	GameObject skillTime;
	GameObject skillFire;
	GameObject skillLightning;
	GameObject skillHeal;
	GameObject skillGolem;
	GameObject skillVastExplosion;
	GameObject skillHadoken;
	GameObject skillFreeDamage;
	GameObject skillSharpEye;
	
	// 死に戻りスキルのタイマー
	float regressionTimer;
	// 死に戻り有効期間
	bool isRegression;

	/// <summary>
	/// Loads every prefab once as a template, instantiated later on demand; isReady starts true so
	/// the bubble timer runs from the first eligible frame.
	/// </summary>
	void Awake()
	{
        instance = this;

		magicBubble = Resources.Load("Prefab/magicBubble") as GameObject;
		skillDirection = Resources.Load("Prefab/skillDirection") as GameObject;

        skillShield = Resources.Load("Prefab/skillShield") as GameObject;
        skillTime = Resources.Load("Prefab/skillTime") as GameObject;
        skillFire = Resources.Load("Prefab/skillFire") as GameObject;
        skillLightning = Resources.Load("Prefab/skillLightning") as GameObject;
        skillHeal = Resources.Load("Prefab/skillHeal") as GameObject;
        skillGolem = Resources.Load("Prefab/skillGolem") as GameObject;
        skillVastExplosion = Resources.Load("Prefab/skillVastExplosion") as GameObject;
        skillHadoken = Resources.Load("Prefab/skillHadoken") as GameObject;
        skillFreeDamage = Resources.Load("Prefab/skillFreeDamage") as GameObject;
        skillSharpEye = Resources.Load("Prefab/skillSharpEye") as GameObject;

		isReady = true;
		hasNextSkill = false;
    }
	
	// Initialize.
	void Start()
	{
		// Owners of the permanent sharp eye get its effect spawned once at start; the same
		// ownership keeps sharp eye out of the lottery and out of SetNextSkill.
		if (ShopManager.isForeverSharpEye()) {
			SoundManager.instance.PlaySound(SoundManager.SoundType.skillSharpEye);
     	   Instantiate(skillSharpEye);
		}
		
		// Read once here, so a later change in the shop does not affect this instance.
		isRegression = ShopManager.isRegression();
		// In the tutorial the timer is pre-filled, so the first eligible frame draws a bubble at
		// once instead of after 4.5 s.
		if (GameManager.instance.isTutorial) {
			testTimer = testTime;
		}
	}

	// Update is called once per frame
	void Update ()
    {
        // Everything below, the regression timer included, pauses during game end, enemy change
        // and start. Because && binds tighter than ||, the step-below-6 check applies only in the
        // tutorial.
        if (GameManager.instance.isGameEnd || GameManager.instance.isChangingEnemy || 
			GameManager.instance.isTutorial && TutorialManager.instance.GetTutorialStep() < 6 ||
			GameManager.instance.isStarting)
        {
            return;
        }
		
		// The timer stops while a bubble or skill is active: CreateMagicBubble sets isReady false,
		// and MagicBubbleDisappear or EndSkillEffect set it back.
		if (isReady) {
			testTimer += Time.deltaTime;
		}
		
		// MagicBubble aparation Random ever 4.5 seconds.
		if (testTimer >= testTime)
		{
			// Reset before drawing, so the next bubble comes at least testTime seconds after this
			// one.
			testTimer = 0f;
			if (Random.value < 1f)
			{
				// 抽選対象スキル。
				Skills[] haveSkill = new Skills[1];
				// The tutorial takes precedence over a pending fixed skill. Step 6 offers lighting
				// only; later steps offer lighting, shield and time.
				if (GameManager.instance.isTutorial) {
					if (TutorialManager.instance.GetTutorialStep() == 6) {
						haveSkill = new Skills[]{Skills.lighting};
					}
					else if (TutorialManager.instance.GetTutorialStep() > 6) {
						haveSkill = new Skills[] { Skills.lighting, Skills.shield, Skills.time };
					}
				}
				else if (hasNextSkill) {
					// A fixed skill replaces the lottery, so it is drawn with certainty.
					haveSkill = new Skills[] { nextSkill };
				}
				else {
					List<Skills> haveSkillList = new List<Skills>();
					
					// Each optional skill joins the pool when its PlayerPrefs level is above 0,
					// and a missing key reads as 0. Sharp eye stays out when it is permanently
					// owned.
					bool isEnableSharpEye = PlayerPrefs.GetInt("sharpeye_level") > 0;
					if (ShopManager.isForeverSharpEye()) {
						isEnableSharpEye = false;
					}
					
					bool isEnableHeal = PlayerPrefs.GetInt("heal_level") > 0;
					bool isEnableFireHand = PlayerPrefs.GetInt("fire_level") > 0;
					bool isEnableUpgradeBall = PlayerPrefs.GetInt("up_level") > 0;
					bool isEnableVastExplosion = PlayerPrefs.GetInt("vast_level") > 0;
					bool isEnableFreeDamage = PlayerPrefs.GetInt("freedamage_level") > 0;
					bool isEnableCoin = PlayerPrefs.GetInt("coin_level") > 0;
					bool isEnableGolem = PlayerPrefs.GetInt("golem_level") > 0;
					bool isEnableHadoken = PlayerPrefs.GetInt("hadoken_level") > 0;
					
					// 基本Skill
					haveSkillList.Add(Skills.lighting);
					// The three base skills are always added, so the pool is never empty before
					// the draw.
					haveSkillList.Add(Skills.time);
					haveSkillList.Add(Skills.shield);
					
					// 有効なSkill
					if (isEnableSharpEye) {
						haveSkillList.Add(Skills.sharpEye);
					}
	              if (isEnableHeal) {
	                haveSkillList.Add(Skills.heal); 
	              }
	              if (isEnableFireHand) {
	                haveSkillList.Add(Skills.fire); 
	              }
					//  ★マジックアップ
	              if (isEnableUpgradeBall) {
	                haveSkillList.Add(Skills.upgrade); 
	              }
	              if (isEnableVastExplosion) {
	                haveSkillList.Add(Skills.vastExplosion); 
	              }
	 			if (isEnableFreeDamage) {
					haveSkillList.Add(Skills.freeDamage);
				}
				if (isEnableCoin) {
					haveSkillList.Add(Skills.coin);
				}
				if (isEnableGolem) {
					haveSkillList.Add(Skills.golem);
				}
				if (isEnableHadoken) {
					haveSkillList.Add(Skills.hadoken);
				}

					// Each bonus skill that is already in the pool gets two more entries. For
					// example, a base pool of 3 plus a shield bonus makes 5 entries, with shield
					// at 3 of 5 (60%). A locked skill in the bonus list is ignored, and a skill
					// listed twice adds four entries.
					Skills[] addChanceSkill = ShopManager.GetMoreSkillChance();
					for (int i = 0; i < addChanceSkill.Length; i++) {
						if (addChanceSkill[i] == Skills.lighting ||
							addChanceSkill[i] == Skills.time ||
							addChanceSkill[i] == Skills.shield ||
							(addChanceSkill[i] == Skills.sharpEye && isEnableSharpEye) ||
							(addChanceSkill[i] == Skills.heal && isEnableHeal) ||
							(addChanceSkill[i] == Skills.fire && isEnableFireHand) ||
							(addChanceSkill[i] == Skills.upgrade && isEnableUpgradeBall) ||
							(addChanceSkill[i] == Skills.vastExplosion && isEnableVastExplosion) ||
							(addChanceSkill[i] == Skills.freeDamage && isEnableFreeDamage) ||
							(addChanceSkill[i] == Skills.coin && isEnableCoin) ||
							(addChanceSkill[i] == Skills.golem && isEnableGolem) ||
							(addChanceSkill[i] == Skills.hadoken && isEnableHadoken)) {
							haveSkillList.Add(addChanceSkill[i]);
							haveSkillList.Add(addChanceSkill[i]);
						}
					}
					
					haveSkill = haveSkillList.ToArray();
				}
				
				// 対象Skillから一つ選択
				Skills skill = haveSkill[Random.Range(0, haveSkill.Length)];

                // Random.Range with ints excludes the upper bound, so every pool entry is equally
                // likely. Lighting and golem then get a lane chosen uniformly from down, mid and
                // up.
                if (skill == Skills.lighting || skill == Skills.golem)
				{
					// 軌道を設定
					// 部屋並び: 0.真ん中奥1.真ん中2.下2
					// 配置の軌道分だけ。
					// どこにでもあるので真ん中と真ん中奥を同一扱い。
					SkillDirection[] haveDirection = new SkillDirection[]
					{
						SkillDirection.down, SkillDirection.mid, SkillDirection.up
					};
					CreateMagicBubble(skill, haveDirection[Mathf.FloorToInt(Random.Range(0, haveDirection.Length))]);
				}
				else
				{
					CreateMagicBubble(skill);
				}
			}
        }

		// 死に戻りスキル
        if (isRegression)
        {
            // Runs regardless of bubble state. Every 20 s of unpaused time it spawns a heal
            // switched to regression mode.
            regressionTimer += Time.deltaTime;

            if (regressionTimer >= regressionTime)
            {
                regressionTimer = 0f;

                GameObject heal = Instantiate(skillHeal) as GameObject;
                heal.GetComponent<SkillHeal>().SetRegression();
            }
        }
	}

	// Skill用は軌道指定なし Create
    void CreateMagicBubble(Skills skill)
	{
        CreateMagicBubble(skill, SkillDirection.none);
    }

	// MagicBubbleの呼び出し
    void CreateMagicBubble(Skills skill, SkillDirection direction)
    {
        // Only one bubble exists at a time. A request made while a bubble or skill is active is
        // dropped, and a pending nextSkill stays pending.
        if (!isReady)
        {
            return;
        }

        GameObject current = (GameObject)Instantiate(magicBubble);
		current.GetComponent<MagicBubble>().Init(skill, direction);
		
		// 固定スキルなら処理を依頼する
		if (hasNextSkill)
		{
			// A fixed-skill bubble is flagged with SetForever before the flag here is cleared.
			current.GetComponent<MagicBubble>().SetForever();
			
			// 一回フラグを下ろさないとRandomで呼び出されるモードに。
			hasNextSkill = false;
		}
		
        // Holds the timer until MagicBubbleDisappear or EndSkillEffect reopens it.
        isReady = false;
    }

	/// <summary>
	/// Called when the bubble goes away; restarts the full countdown from 0.
	/// </summary>
	public void MagicBubbleDisappear()
	{
		isReady = true;
		testTimer = 0f;
	}
	
    /// <summary>
    /// Creates a new lane marker on every call and returns it to the caller. Up and down are moved
    /// to fixed positions and turned ±90° on Z; mid keeps the prefab's own placement.
    /// </summary>
    public GameObject CreateSkillDirection(SkillDirection direction)
	{
		// 真ん中軌道ぶんと、軌道2本ぶんだけ用意する。
		// 先に部屋に置いて消すのでなく、要望に応じて作るふうに。
		GameObject skillDir = (GameObject)Instantiate(skillDirection);

        // none matches no case, so it ends up placed like mid.
        switch (direction)
        {
			case SkillDirection.up: {
				skillDir.transform.position = new Vector3(-5.524964f, -1.129584f, -20.0f);
				skillDir.transform.Rotate(0, 0, 90.0f);
				break;
			}

			case SkillDirection.mid: {
				break;
			}
 
			case SkillDirection.down: {
				skillDir.transform.position = new Vector3(-5.524964f, -3.768607f, -20.0f);
				// sprite回転指定。左辺に倣って後ろの数値3はZ
				skillDir.transform.Rotate(0, 0, -90.0f);
				break;
			}
		}

		return skillDir;
	}
	
	// BubbleがExitされた上で呼ばれる。
    public void ActivateSkill(Skills skill, SkillDirection direction)
    {
        // The tutorial manager is told about every activation, while mission tracking happens only
        // outside the tutorial.
        if (GameManager.instance.isTutorial)
        {
            TutorialManager.instance.ActivateSkill();
        }
		
        // Set before the switch so that the EndSkillEffect calls in the upgrade and coin cases
        // match and reopen the bubble at once.
        activeSkill = skill;

        // Process for each skill
        if (!GameManager.instance.isTutorial)
        {
			// 最近使用したSkillをMissionManagerに伝達しておく。
			MissionManager.instance.UseSkill(skill);
        }
		
        switch (skill)
        {
			case Skills.shield: 
				SoundManager.instance.PlaySound(SoundManager.SoundType.skillBarrier);
                Instantiate(skillShield);
	            break;
			
			case Skills.time:
                Instantiate(skillTime);
                break;
			
			case Skills.fire:
                Instantiate(skillFire);
	            break;
			
			case Skills.lighting: {
				SoundManager.instance.PlaySound(SoundManager.SoundType.skillLightning1);
	            GameObject lightning = Instantiate(skillLightning) as GameObject;
	            lightning.GetComponent<SkillLightning>().SetDirection(direction);
	            break;
			}
			
			case Skills.heal: {
                Instantiate(skillHeal);
	            break;
			}
	
			case Skills.golem: {
				SoundManager.instance.PlaySound(SoundManager.SoundType.skillGolem);
	            GameObject golem = Instantiate(skillGolem) as GameObject;
	            golem.GetComponent<SkillGolem>().SetDirection(direction);
	            break;
			}
	
			// Upgrade and coin spawn nothing and end themselves here. Every other case leaves
			// activeSkill set, so isReady stays false until EndSkillEffect is called with that
			// skill.
			case Skills.upgrade: {
				// Not started any particles. Upsize ball.
	            WizardControl.instance.UpgradeBall();
	            EndSkillEffect(Skills.upgrade);
	            break;
			}
	
			case Skills.vastExplosion: {
                Instantiate(skillVastExplosion);
	            break;
			}
	
			case Skills.hadoken: {
                Instantiate(skillHadoken);
	            break;
			}
	
			case Skills.freeDamage: {
                Instantiate(skillFreeDamage);
	            break;
			}
	
			case Skills.sharpEye: {
				SoundManager.instance.PlaySound(SoundManager.SoundType.skillSharpEye);
				Instantiate(skillSharpEye);
	            break;
			}
			
			case Skills.coin: {
				CoinManager.instance.AddCoinSkill();
	            EndSkillEffect(Skills.coin);
	            break;
			}
        }
    }
	
	// あるSkillが発動中か?
    public bool isUsingSkill(Skills skill)
    {
		// Only one skill is tracked; a later ActivateSkill overwrites it.
		return (activeSkill == skill);
    }

	// Skill終了時の処理。
    public void EndSkillEffect(Skills endedSkill)
    {
		// An end call for a skill that is no longer current is ignored, so it cannot reopen the
		// bubble or reset the timer.
		if (!isUsingSkill(endedSkill)) {
			return;
		}
		
        isReady = true;
        activeSkill = Skills.none;
        testTimer = 0f;
    }
	
	public void SetNextSkill(Skills skill)
	{
		// A later call replaces any earlier pending skill, so the last call wins.
		if (skill == Skills.sharpEye && ShopManager.isForeverSharpEye()) {
			
			// 憑依済みのとき、連続呼び出しさせない
			return;
		}
		
		hasNextSkill = true;
		nextSkill = skill;
	}

    /// <summary>
    /// Spawns the special variant outside the bubble flow; activeSkill, isReady and the timer are
    /// untouched.
    /// </summary>
    public void CreateSpecialFreeDamage()
    {
        GameObject freeDamage = Instantiate(skillFreeDamage) as GameObject;
        freeDamage.GetComponent<SkillFreeDamage>().SetSpecialCase();
    }

    public void CreateSpecialVastExplosion()
    {
        GameObject explosion = Instantiate(skillVastExplosion) as GameObject;
        explosion.GetComponent<SkillVastExplosion>().SetSpecialCase();
    }

    /// <summary>
    /// Like the regression heal, this spawns independently of the bubble and active-skill state.
    /// </summary>
    public void HealAfterDefeatEnemy()
    {
        GameObject heal = Instantiate(skillHeal) as GameObject;
        heal.GetComponent<SkillHeal>().SetDefeatEnemy();
    }

    public void HealAfterDefeatBoss()
    {
        GameObject heal = Instantiate(skillHeal) as GameObject;
        heal.GetComponent<SkillHeal>().SetDefeatBoss();
    }
}
