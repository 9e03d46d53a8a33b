/*
 * Exercises the battle scene (level 2) through Player and Engine. Each test loads the scene and
 * drives it with Player.Run commands (wait, swipe, key, click, tap, hold, release) or single
 * Engine.Frame steps. It then checks state read from singletons, private fields pulled out by
 * reflection, UI objects found by path, and PlayerPrefs. Battle is the shared setup, and InReach,
 * Parry, Calm and Throw stand in for a player. Most tests end by asserting Engine.errors is still
 * 0, after Battle or the first test has reset it following the load. The internal helpers are
 * reused by BossTests.
 */
using System;
using System.Linq;
using System.Reflection;
using PlayerApp;
using UnityEngine;
using Xunit;

public class BattleTests
{
	// The battle (scene 2) after its Ready, the intro seen before; prefs set first.
	internal static void Battle(params string[] prefs)
	{
		// GameManager's hero and mage numbers are static, so they are zeroed here to stop one
		// test's choice from carrying into the next.
		Player.Start(1, null);
		GameManager.HeroNum = GameManager.MageNum = 0;
		PlayerPrefs.SetInt("tutorial", 1);
		// Each pref is given as "key=value" with an integer value, e.g. "skipTower3=1". A string
		// without '=' or with a non-number throws here. Prefs are set before the level loads, so
		// the scene starts with them.
		foreach (string p in prefs) PlayerPrefs.SetInt(p.Split('=')[0], int.Parse(p.Split('=')[1]));
		Engine.LoadLevelNow(2);
		// Errors counted while loading are cleared, so the tests' final Engine.errors checks cover
		// only what follows.
		Engine.errors = 0;
		// With the tutorial marked seen, 4.2 seconds covers the Ready phase. The assert stops a
		// test early if the fight has not begun.
		Player.Run("wait 4.2");
		Assert.False(GameManager.instance.isStarting);
	}

	internal static T Get<T>(object o, string field)
	{
		// A Type argument reads a static field with no target, and any other object reads its own
		// instance field. Only non-public fields are searched, so a public or misspelt name makes
		// GetField return null and GetValue throw NullReferenceException.
		Type t = o as Type ?? o.GetType();
		return (T)t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(o is Type ? null : o);
	}

	static T Call<T>(object o, string method, params object[] args)
	{
		// Finds a non-public instance method by name alone, so args must fit its single overload.
		// Exceptions it throws come wrapped in TargetInvocationException.
		return (T)o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
	}

	/// <summary>
	/// A full bar has a localScale.x of 4, so this gives the filled fraction: a scale of 3.6 reads
	/// as 0.9.
	/// </summary>
	static float Bar(string name) { return Player.FindUI("GUI/" + name).transform.localScale.x / 4f; }
	static bool Active(string path) { return Player.FindUI(path) != null; }
	/// <summary>
	/// hp is static on CharacterControl, hence the Type passed to Get; the tower's hp is an
	/// instance field of EnemyControl.instance.
	/// </summary>
	internal static float HeroHp { get { return Get<float>(typeof(CharacterControl), "hp"); } }
	static float TowerHp { get { return Get<float>(EnemyControl.instance, "hp"); } }
	internal static int Combo { get { return ComboManager.instance.GetComboCount(); } }
	static int Charge { get { return WizardControl.instance.currentChargeLevel; } }

	static bool Played(string clip)
	{
		// True while any AudioSource under the SoundManager plays a clip of that name, so it has
		// to be checked before the sound ends.
		return SoundManager.instance.GetComponentsInChildren<AudioSource>().Any(s => s.isPlaying && s.clip.name == clip);
	}

	// The swipe for a shot in the hero's reach, or null when none is.
	internal static string InReach()
	{
		foreach (Enemy e in UnityEngine.Object.FindObjectsOfType<Enemy>())
		{
			// x is the shot's left edge (centre minus half its width) and y its centre height.
			// E.g. a shot centred at -1.0 with width 1 has its edge at -1.5, inside the band from
			// -2.3 to -0.9. Above UP_Y it needs "up", above MID_Y "right", otherwise "down".
			float x = e.transform.position.x - e.transform.localScale.x / 2, y = e.transform.position.y;
			// Shots already hit are skipped, so a parried shot still on screen is not offered
			// twice. The first shot found in reach is the one returned.
			if (!Get<bool>(e, "wasHit") && x > -2.3f && x < -0.9f) return y > CharacterControl.UP_Y ? "up" : y > CharacterControl.MID_Y ? "right" : "down";
		}
		return null;
	}

	// Swipes at the next shots as they come into reach.
	static void Parry(int shots)
	{
		// frames counts every pass, swipes included, so the whole call fails after 3600 passes, a
		// minute at 60 frames a second. Engine.Frame is stepped only on passes where nothing is in
		// reach.
		for (int frames = 0; shots > 0; frames++)
		{
			Assert.True(frames < 60 * 60, "no shot came");
			string swipe = InReach();
			if (swipe == null) Engine.Frame();
			else { Player.Run("swipe " + swipe); shots--; }
		}
	}

	// No more waves and no shots on the way: the throws and the clock alone.
	internal static void Calm()
	{
		typeof(EnemyManager).GetField("waitForBossTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EnemyManager.instance, 1000f);
		foreach (Enemy e in UnityEngine.Object.FindObjectsOfType<Enemy>())
		{
			// Destroy only queues the object through Engine.DestroyLater, so the shot is taken out
			// of EnemyManager at once instead of staying listed until the queue runs.
			EnemyManager.instance.Remove(e.gameObject);
			UnityEngine.Object.Destroy(e.gameObject);
		}
	}

	static void Until(Func<bool> done, float seconds)
	{
		// done is checked before each frame, so this returns at once if it already holds. Seconds
		// count as 60 frames each, so a limit of 10 allows 600 frames.
		for (int i = 0; !done(); i++)
		{
			Assert.True(i < seconds * 60, "not in time");
			Engine.Frame();
		}
	}

	static void Throw()
	{
		// The hold command must print nothing, so the test fails when the ball cannot be held. The
		// second of waiting after release lets the throw play out before the caller checks the
		// tower.
		Assert.Equal("", Player.Run("hold mageball"));
		Player.Run("release");
		Player.Run("wait 1");
	}

	static void FillBall()
	{
		// Combo 15 is where the charge table further down reaches level 5, so 0.1 seconds later
		// the ball must be full.
		ComboManager.instance.UpgradeBall(15);
		Player.Run("wait 0.1");
		Assert.Equal(5, Charge);
	}

	[Fact]
	public void FirstBattleShowsTheIntroThenReadyThenTheFight()
	{
		// Unlike Battle, the tutorial pref is left unset, so the intro plays; once it has run the
		// pref must read 1.
		Player.Start(1, null);
		Engine.LoadLevelNow(2);
		Engine.errors = 0;
		Player.Run("wait 5.5");
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
		Assert.Equal("text0", Player.FindUI("TutorialObject/text").GetComponent<UISprite>().spriteName);
		// Each of the four taps must give no output. After the last one the teacher is gone and
		// the enemy is not yet shown.
		for (int i = 0; i < 4; i++) Assert.Equal("", Player.Run("tap teacher"));
		Assert.False(Active("TutorialObject/teacher"));
		Assert.False(Active("Enemy"));
		// Eight seconds later the Ready phase runs with hero and enemy up, and half a second after
		// that it is over.
		Player.Run("wait 8");
		Assert.True(GameManager.instance.isStarting);
		Assert.True(Active("Hero") && Active("Enemy"));
		Player.Run("wait 0.5");
		Assert.False(GameManager.instance.isStarting);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void LaterBattlesGoStraightToReadyAndSkipTowerStartsAtTen()
	{
		Battle("skipTower3=1");
		// The skip starts at tower 10, whose maximum hp is 20 as in the GetMaxHp table below. The
		// pref is set back to 0, so it applies once.
		Assert.Equal(10, Get<int>(EnemyControl.instance, "myNum"));
		Assert.Equal(20f, TowerHp);
		Assert.Equal(0, PlayerPrefs.GetInt("skipTower3"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ASwipeParriesTheShotInItsLaneAndAShotThatArrivesHurts()
	{
		Battle();
		Parry(1);
		Assert.Equal(1, Combo);
		Assert.Equal(1, ScoreManager.instance.GetScore());
		Assert.True(Played("bullethit"));
		Player.Run("wait 0.6");
		// Presses S when the shot in reach is in the up lane and W otherwise, so the key meets no
		// shot. The miss sound plays and the combo stays at 1.
		Player.Run("key " + (InReach() == "up" ? "S" : "W"));
		Assert.True(Played("attackMiss"));
		Assert.Equal(1, Combo);
		// The next shot is left to arrive: hp drops below 10, the bar reads 0.9 and the combo
		// falls back to 0.
		Until(() => HeroHp < 10, 10);
		Assert.Equal(0.9f, Bar("hpplayer"), 3);
		Assert.Equal(0, Combo);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheComboChargesTheBallThatHitsTheTowerUntilItFalls()
	{
		Battle();
		// Five parries make combo 5, the first charge level, a third of the bar. That ball takes
		// the tower from 8 to 7 hp and the score from 5 to 6.
		Parry(5);
		Calm();
		Player.Run("wait 0.1");
		Assert.Equal(1, Charge);
		Assert.Equal(1f / 3, Bar("charge"), 3);
		Throw();
		Assert.Equal(7f, TowerHp);
		Assert.Equal(7f / 8, Bar("hpenemy"), 3);
		Assert.Equal(6, ScoreManager.instance.GetScore());
		Assert.Equal(2, CoinManager.instance.GetRecentCoin());
		FillBall();
		Throw();
		FillBall();
		Throw();
		// Two full balls bring the tower down: the enemy is changing, the score is 66 and the
		// tower counter reads 1.
		Assert.True(GameManager.instance.isChangingEnemy);
		Assert.Equal(66, ScoreManager.instance.GetScore());
		Assert.Equal("1", Player.FindUI("GUI/towercounter").GetComponent<UILabel>().text);
		FillBall();
		// A ball thrown during the change still adds 5 to the score. After 8 seconds tower 4
		// stands at full hp, 4 being the step after 1 in round 1 on background 1, as in the
		// next-tower rows below.
		Throw();
		Assert.Equal(71, ScoreManager.instance.GetScore());
		Player.Run("wait 8");
		Assert.False(GameManager.instance.isChangingEnemy);
		Assert.Equal(4, Get<int>(EnemyControl.instance, "myNum"));
		Assert.Equal(1f, Bar("hpenemy"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void MageFourFillsTheBallAtComboTenAndMageSixForgivesAHit()
	{
		Battle();
		// With mage 4, combo 10 already fills the ball, where the charge table below gives level
		// 2.
		GameManager.MageNum = 4;
		ComboManager.instance.UpgradeBall(10);
		Player.Run("wait 0.2");
		Assert.Equal(5, Charge);
		// With mage 6, after a missed combo and two parries, a hit leaves the combo at 2 instead
		// of dropping it to 0.
		GameManager.MageNum = 6;
		ComboManager.instance.MissCombo();
		Parry(2);
		Until(() => HeroHp < 10, 15);
		Assert.Equal(2, Combo);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void PassiveSkillsGiveAFullBallMoreDamageAndMoreDefense()
	{
		// Three passive slots hold skills 2, 3 and 5. The ball is full at the start, one throw
		// leaves the tower at 2 of 8 hp, and a hit costs 0.9 hp, leaving 9.1.
		Battle("slotCount=3", "slot1=2", "slot2=3", "slot3=5");
		Player.Run("wait 0.1");
		Assert.Equal(5, Charge);
		Throw();
		Assert.Equal(2f, TowerHp, 3);
		Until(() => HeroHp < 10, 15);
		Assert.Equal(9.1f, HeroHp, 3);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TimeUpShowsTheBannerThenTheSaveMeOfferEachTime()
	{
		Battle();
		Calm();
		// The clock runs out between 179.5 and 180.5 seconds. The banner shows for about 2
		// seconds, with isGameEnd still false, before the save-me offer appears.
		Player.Run("wait 179.5");
		Assert.False(Active("GUI/timesup"));
		Player.Run("wait 1");
		Assert.True(Active("GUI/timesup"));
		Assert.False(GameManager.instance.isGameEnd);
		Player.Run("wait 2.1");
		Assert.False(Active("GUI/timesup"));
		Assert.True(GameManager.instance.isGameEnd);
		Assert.True(Active("GUI/savemegroup"));
		// Accepting the offer resumes play with a new time limit. The next time-up again shows the
		// banner first, and the offer appears between 1.9 and 2.1 seconds after it.
		Player.Run("click yesbutton");
		Assert.False(GameManager.instance.isGameEnd);
		Until(() => Active("GUI/timesup"), 185);
		Player.Run("wait 1.9");
		Assert.True(Active("GUI/timesup"));
		Assert.False(Active("GUI/savemegroup"));
		Player.Run("wait 0.2");
		Assert.True(Active("GUI/savemegroup"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void DeathOffersSaveMeForAHeartThenTheLosePanelPaysTheCoins()
	{
		Battle("doubleCoin=1");
		// Cleared so the ContainsKey check below can only see a score reported during this test.
		Social.scores.Clear();
		GameManager.MageNum = 1;
		// Coins gained in battle are not yet added to the saved total.
		CoinManager.instance.AddCoin(5, Vector3.zero);
		Assert.Equal(0, CoinManager.GetAllCoin());
		Until(() => Active("GUI/savemegroup"), 60);
		Assert.Equal(0f, Bar("hpplayer"));
		// Accepting spends a heart, leaving 1, and refills the hp bar.
		Player.Run("click yesbutton");
		Assert.Equal(1, PlayerPrefs.GetInt("heartAmount"));
		Assert.Equal(1f, Bar("hpplayer"));
		Assert.False(GameManager.instance.isGameEnd);
		Until(() => Active("GUI/savemegroup"), 60);
		// On the second death the offer is not taken: the lose panel is up within 5.1 seconds, and
		// after 5 more its total reads 12 and that total is saved.
		Player.Run("wait 5.1");
		Assert.True(Active("GUI/LoseGUI"));
		Player.Run("wait 5");
		Assert.Equal("12", Player.FindUI("GUI/LoseGUI/allcoin").GetComponent<UILabel>().text);
		Assert.Equal(12, CoinManager.GetAllCoin());
		Assert.True(Social.scores.ContainsKey(LeaderboardManager.TOWER_BOARD));
		// Play again reloads level 2. The main menu button on the pause panel then loads level 1
		// and puts timeScale back to 1.
		Player.Run("click playagainbutton");
		Player.Run("wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Player.Run("click pause");
		Player.Run("click mainmenubutton");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeCountsThreeSecondsFirst()
	{
		Battle();
		Player.Run("click pause");
		float time = Time.time;
		// Time.BeginFrame adds each frame times timeScale to Time.time, so a time unchanged over
		// 30 seconds means the pause set timeScale to 0.
		Player.Run("wait 30");
		Assert.Equal(time, Time.time);
		Assert.True(Active("GUI/PauseGUI"));
		Player.Run("click resumebutton");
		// Resume holds timeScale at 0 through a 3-second count: still 0 at 2.9 seconds, then back
		// to 1 with the panel gone at 3.1.
		Player.Run("wait 2.9");
		Assert.Equal(0f, Time.timeScale);
		Player.Run("wait 0.2");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("GUI/PauseGUI"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void MissionsCountTowersBallsAndSkillsThenUnlockTheSkill()
	{
		Battle();
		Calm();
		// Two full-ball kills: the mission panel shows only after the second, with the description
		// of enemy mission 1, and ShootBall plus DefeatEnemy add up to 2.
		FillBall();
		Throw();
		Assert.False(Active("GUI/missiondetail"));
		FillBall();
		Throw();
		Assert.True(Active("GUI/missiondetail"));
		Assert.Equal(SkillMission.getDescEnemy(1), Player.FindUI("GUI/missiondetail").GetComponentInChildren<UILabel>().text);
		Assert.Equal(2, PlayerPrefs.GetInt("ShootBall") + PlayerPrefs.GetInt("DefeatEnemy"));
		Assert.Equal(0, PlayerPrefs.GetInt("sharpeye_level"));
		// Magic bubbles are tapped until a skill unlocks, each within 30 seconds of the last.
		// Sharpeye then reaches level 1 and the mission background shows.
		while (PlayerPrefs.GetInt("unlockedSkill") == 0)
		{
			Until(() => Active("magicBubble(Clone)"), 30);
			Assert.Equal("", Player.Run("tap magicBubble(Clone)"));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("sharpeye_level"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedSkill"));
		Assert.True(Active("GUI/missionbg"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void CoinsComeEveryThreeCombosAndFromBallsDoubledButAreSavedOnlyByTheReward()
	{
		Battle("doubleCoin=1");
		// With doubleCoin, five parries pay 2 coins and one throw 2 more. The coin display reads 4
		// after half a second, yet the saved total stays 0.
		Parry(5);
		Calm();
		Assert.Equal(2, CoinManager.instance.GetRecentCoin());
		Throw();
		Assert.Equal(4, CoinManager.instance.GetRecentCoin());
		Player.Run("wait 0.5");
		Assert.Equal("4", UnityEngine.Object.FindObjectOfType<CoinGUI>().GetComponent<TextMesh>().text);
		Assert.Equal(0, CoinManager.GetAllCoin());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ABossKillPaysCoinsAndAHeartUpToThree()
	{
		Battle("skipTower3=1", "heartAmount=2");
		// 20 is tower 10's full hp, so this one attack downs it. 8.1 seconds later boss 1 stands
		// with 35 hp.
		EnemyControl.instance.AttackEnemy(20);
		Player.Run("wait 8.1");
		Assert.Equal(1, BossManager.instance.currentBoss);
		Assert.Equal(35f, TowerHp);
		int coins = CoinManager.instance.GetRecentCoin();
		// Killing boss 1 pays 300 coins and lifts hearts from 2 to 3. 8.1 seconds later the
		// background count is 2.
		EnemyControl.instance.AttackEnemy(35);
		Assert.Equal(coins + 300, CoinManager.instance.GetRecentCoin());
		Assert.Equal(3, PlayerPrefs.GetInt("heartAmount"));
		Player.Run("wait 8.1");
		Assert.Equal(2, EnemyControl.instance.getCurrentBackgroundTime());
		Assert.Equal(0, Engine.errors);
	}

	[Theory]
	[InlineData(-1.5f, 1.0f, "up", true)]
	[InlineData(-1.5f, -1.2f, "right", true)]
	[InlineData(-1.5f, -2.9f, "down", true)]
	[InlineData(-1.5f, -1.2f, "up", false)]
	[InlineData(-1.5f, -2.9f, "right", false)]
	[InlineData(0.5f, -1.2f, "right", false)]
	[InlineData(-2.6f, -1.2f, "right", false)]
	[InlineData(-0.6f, 1.0f, "up", false)]
	public void ASwipeReachesShotsInItsLaneBandAndRange(float x, float y, string swipe, bool hit)
	{
		Battle();
		Player.Run("wait 0.1");
		// Shots already present are taken out of EnemyManager before the test shot is spawned.
		foreach (Enemy e in UnityEngine.Object.FindObjectsOfType<Enemy>()) EnemyManager.instance.Remove(e.gameObject);
		GameObject shot = EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);
		// x is the shot's left edge, as in InReach, so the centre sits half a width to its right.
		// Rows at -2.6, -0.6 and 0.5 lie outside the -2.3 to -0.9 band and expect a miss. The rows
		// at -1.5 that expect a miss pair a swipe with another lane's height.
		shot.transform.position = new Vector3(x + shot.transform.localScale.x / 2, y, 0);
		// The swipe string is parsed into InputManager.SwipeDirection, so it has to match a member
		// name exactly, case included.
		Assert.Equal(hit, EnemyManager.instance.AttackEnemy((InputManager.SwipeDirection)Enum.Parse(typeof(InputManager.SwipeDirection), swipe)));
	}

	[Fact]
	public void ChargeLevelsRiseAtCombosFiveNineTwelveFourteenFifteen()
	{
		Battle();
		// levelAt[combo] is the expected level, e.g. combo 12 gives 3 and combo 15 gives 5.
		// RestartGame runs between rows so each combo is tried on its own.
		int[] levelAt = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 3, 3, 4, 5 };
		for (int combo = 0; combo <= 15; combo++)
		{
			ComboManager.instance.UpgradeBall(combo);
			Player.Run("wait 0.1");
			Assert.Equal(levelAt[combo], Charge);
			WizardControl.instance.RestartGame();
		}
	}

	[Fact]
	public void TowerHpGrowsEveryThreeTowersAndOnTheSecondBackground()
	{
		Battle();
		// hp[n] is the maximum hp of tower n, and index 0 is unused. Towers 1 to 3 have 8, with 4
		// more every three towers up to 20 for towers 10 to 12. On background 2, tower 10 has 24.
		float[] hp = { 8, 8, 8, 8, 12, 12, 12, 16, 16, 16, 20, 20, 20 };
		for (int n = 1; n <= 12; n++) Assert.Equal(hp[n], Call<float>(EnemyControl.instance, "GetMaxHp", n));
		typeof(EnemyControl).GetField("BackgroundNum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EnemyControl.instance, 2);
		Assert.Equal(24f, Call<float>(EnemyControl.instance, "GetMaxHp", 10), 3);
	}

	[Theory]
	[InlineData(1, 1, new[] { 1, 4, 7, 10, 13 })]
	[InlineData(1, 2, new[] { 1, 2, 4, 5, 7, 8, 10, 11, 13 })]
	[InlineData(1, 3, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 })]
	[InlineData(2, 1, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 })]
	public void TheNextTowerFollowsRoundAndBackground(int round, int background, int[] order)
	{
		Battle();
		GameManager.round = round;
		// Each row sets the round and background, then sets every tower in turn and expects
		// getNextNum to give the next. Round 1 on background 1 steps by 3, background 2 skips
		// multiples of 3, and background 3 or round 2 goes one by one.
		typeof(EnemyControl).GetField("BackgroundNum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EnemyControl.instance, background);
		for (int i = 0; i + 1 < order.Length; i++)
		{
			typeof(EnemyControl).GetField("myNum", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EnemyControl.instance, order[i]);
			Assert.Equal(order[i + 1], Call<int>(EnemyControl.instance, "getNextNum"));
		}
	}

	[Fact]
	public void SaveMeSpendsOneHeartAndIsRefusedWithoutOne()
	{
		Battle("heartAmount=1");
		// EndGameDefeat opens the offer directly. With one heart, yes spends it and closes the
		// panel; with none, the panel stays and the game stays ended.
		GameManager.instance.EndGameDefeat();
		Player.Run("click yesbutton");
		Assert.Equal(0, PlayerPrefs.GetInt("heartAmount"));
		Assert.False(Active("GUI/savemegroup"));
		GameManager.instance.EndGameDefeat();
		Player.Run("click yesbutton");
		Assert.True(Active("GUI/savemegroup"));
		Assert.True(GameManager.instance.isGameEnd);
	}
}
