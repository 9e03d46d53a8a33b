/*
 * Plays battle scene 2 and checks how magic bubbles appear, which skill each one carries and what
 * each skill does once its bubble is tapped. Battle restarts the player with the tutorial marked
 * seen and the given skill levels and slots, SetNextSkill picks the skill of the next bubble, and
 * WaitBubble steps frames until that bubble exists. Enemy shots are spawned directly through
 * EnemyManager.DoSpawn, and the results are read from the scene, HP bar widths and prefs. Some
 * tests set private fields by reflection to force a timing that is hard to reach.
 */
using System.Collections.Generic;
using System.Reflection;
using PlayerApp;
using UnityEngine;
using Xunit;
using Skills = SkillManager.Skills;

public class SkillTests
{
	// A battle (scene 2) with the intro already seen and the given prefs ("key", value, ...).
	static void Battle(params object[] prefs)
	{
		Player.Start(1, null);
		// Hero and mage are reset to 0 because GameManager holds them statically across tests.
		GameManager.HeroNum = 0;
		GameManager.MageNum = 0;
		PlayerPrefs.SetInt("tutorial", 1);
		// Reads the arguments as key and value pairs; an odd count or a non-string key or non-int
		// value throws.
		for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		Engine.LoadLevelNow(2);
		// Errors are cleared after the scene load, so only errors from the test steps count.
		Engine.errors = 0;
	}

	static MagicBubble WaitBubble()
	{
		// Steps at most 900 frames and returns null if no bubble appeared by then.
		for (int i = 0; i < 900 && Object.FindObjectOfType<MagicBubble>() == null; i++) Engine.Frame();
		return Object.FindObjectOfType<MagicBubble>();
	}

	// The next bubble the game makes carries this skill; tapped as soon as it shows.
	static void Use(Skills skill)
	{
		SkillManager.instance.SetNextSkill(skill);
		WaitBubble();
		// An empty result means the bubble was found and tapped.
		Assert.Equal("", Player.Run("tap magicBubble(Clone)"));
	}

	static GameObject ShotAt(float y)
	{
		float up = Mathf.Abs(y - Enemy.startUp.y), mid = Mathf.Abs(y - Enemy.startMid.y), down = Mathf.Abs(y - Enemy.startDown.y);
		// Spawns in the lane whose start height is nearest y: H only if it is strictly nearer than
		// both others, otherwise M if nearer than L, else L; for y equal to startMid.y, mid is 0
		// and M is chosen.
		return EnemyManager.instance.DoSpawn(up < mid && up < down ? EnemyWave.SpawnType.H : mid < down ? EnemyWave.SpawnType.M : EnemyWave.SpawnType.L);
	}

	/// <summary>
	/// An HP bar's value is read as the x scale of its transform under the battle UI.
	/// </summary>
	static float Bar(string name) { return GameNGUI.instance.transform.Find(name).localScale.x; }

	[Fact]
	public void ABubbleComesEveryFourAndAHalfSecondsAndGoesUntouched()
	{
		Battle();
		while (GameManager.instance.isStarting) Engine.Frame();
		// Measured from the end of the intro, no bubble is up at 4.4 s and one is up by 4.6 s;
		// left alone it is gone within 3 s, and the next one comes 4.5 s after that.
		Engine.RunSeconds(4.4f);
		Assert.Null(Object.FindObjectOfType<MagicBubble>());
		Engine.RunSeconds(0.2f);
		Assert.NotNull(GameObject.Find("magicBubble(Clone)"));
		Engine.RunSeconds(3f);
		Assert.Null(Object.FindObjectOfType<MagicBubble>());
		Engine.RunSeconds(4.5f);
		Assert.NotNull(Object.FindObjectOfType<MagicBubble>());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void LightningShowsItsLaneThenClearsIt()
	{
		Battle();
		SkillManager.instance.SetNextSkill(Skills.lighting);
		WaitBubble();
		Assert.NotNull(GameObject.Find("skillDirection(Clone)"));
		Player.Run("tap magicBubble(Clone)");
		// The lane marker shows while the bubble is waiting and is removed once it is tapped.
		Assert.Null(GameObject.Find("skillDirection(Clone)"));
		Assert.True(SkillManager.instance.isUsingSkill(Skills.lighting));
		GameObject shot = ShotAt(SkillLightning.instance.transform.position.y);
		Engine.RunSeconds(1f);
		Assert.True(shot == null);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TimeMovesShotsAtHalfSpeedAndTheNextBubbleComesAfterIt()
	{
		Battle();
		Use(Skills.time);
		GameObject shot = EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);
		Engine.RunSeconds(1f);
		float x = shot.transform.position.x;
		Engine.Frame();
		// fullStep is the distance one frame covers at normal speed, the lane length times
		// frameTime over the shot's timeSpeed; under the time skill the shot moves half of that,
		// checked to 4 decimals.
		float fullStep = (Enemy.startMid.x - CharacterControl.TARGET_MID.x) * Engine.frameTime / shot.GetComponent<Enemy>().timeSpeed;
		Assert.Equal(fullStep * 0.5f, x - shot.transform.position.x, 4);
		Engine.RunSeconds(4f);
		Assert.False(SkillManager.instance.isUsingSkill(Skills.time));
		// The bubble timer restarts when the skill ends, so the next bubble is again due between
		// 4.4 and 4.6 s.
		Engine.RunSeconds(4.4f);
		Assert.Null(Object.FindObjectOfType<MagicBubble>());
		Engine.RunSeconds(0.2f);
		Assert.NotNull(Object.FindObjectOfType<MagicBubble>());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ShieldBlocksShotsNearTheHero()
	{
		Battle();
		Use(Skills.shield);
		float hp = Bar("hpplayer");
		GameObject shot = EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.M);
		Engine.RunSeconds(5f);
		Assert.True(shot == null);
		Assert.Equal(hp, Bar("hpplayer"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void SharpEyeShowsTheParryLine()
	{
		Battle("sharpeye_level", 1);
		Use(Skills.sharpEye);
		Transform line = Object.FindObjectOfType<SkillSharpEye>().transform.Find("sharpEyeLine");
		Assert.Equal(CharacterControl.instance.GetAttackX(), line.position.x);
		Engine.RunSeconds(7f);
		Assert.Null(Object.FindObjectOfType<SkillSharpEye>());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void HealRestoresHpByLevel()
	{
		Battle("heal_level", 2);
		float full = Bar("hpplayer");
		SkillManager.instance.SetNextSkill(Skills.heal);
		WaitBubble();
		// The hero is hit first so there is missing HP to heal.
		CharacterControl.instance.Hit(5);
		float hp = Bar("hpplayer");
		Player.Run("tap magicBubble(Clone)");
		// At level 2, healing adds 15% of the full bar.
		Assert.Equal(hp + full * 0.15f, Bar("hpplayer"), 4);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void FireParriesBeyondTheHandsReach()
	{
		Battle("fire_level", 1);
		Use(Skills.fire);
		GameObject shot = EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.H);
		// Steps until the shot's left edge comes within 0.3, or for 300 frames.
		for (int i = 0; i < 300 && shot.transform.position.x - shot.transform.localScale.x / 2 > 0.3f; i++) Engine.Frame();
		// The shot is still out of the hand's reach, so only the fire skill can parry it with the
		// upward swipe.
		Assert.True(shot.transform.position.x - shot.transform.localScale.x / 2 > CharacterControl.ATTACK_RANGE_X);
		Player.Run("swipe up");
		Assert.True(shot == null);
		Assert.NotNull(Object.FindObjectOfType<EffectFireBullet>());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void UpgradeRaisesTheBallsCharge()
	{
		Battle("up_level", 1);
		SkillManager.instance.SetNextSkill(Skills.upgrade);
		WaitBubble();
		int level = WizardControl.instance.currentChargeLevel;
		Player.Run("tap magicBubble(Clone)");
		Engine.RunSeconds(0.1f);
		Assert.Equal(level + 1, WizardControl.instance.currentChargeLevel);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void VastExplosionDestroysEveryShot()
	{
		Battle("vast_level", 1);
		SkillManager.instance.SetNextSkill(Skills.vastExplosion);
		WaitBubble();
		var shots = new[] { EnemyWave.SpawnType.H, EnemyWave.SpawnType.M, EnemyWave.SpawnType.L };
		var spawned = new List<GameObject>();
		foreach (var s in shots) spawned.Add(EnemyManager.instance.DoSpawn(s));
		Player.Run("tap magicBubble(Clone)");
		Engine.RunSeconds(1.5f);
		Assert.All(spawned, s => Assert.True(s == null));
		Engine.RunSeconds(1.5f);
		Assert.False(SkillManager.instance.isUsingSkill(Skills.vastExplosion));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void AGolemShotSpawnedAsTheFieldExplodesLeavesLaterExplosionsWorking()
	{
		BattleTests.Battle("vast_level=1");
		Use(Skills.vastExplosion);
		var blast = Object.FindObjectOfType<SkillVastExplosion>();
		while (BattleTests.Get<float>(blast, "dropTimer") < 0.3f || BattleTests.Get<float>(blast, "explosionTimer") + Time.deltaTime < 1f) Engine.Frame();
		// The wave's next entry, a golem head, comes in the frame the explosion clears the field.
		BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
		// The wave is replaced with a single golem entry at index 0, and smallTimer is set to 100
		// so it spawns in the very next frame.
		typeof(EnemyManager).GetField("currentSpawn", own).SetValue(EnemyManager.instance, new[] { EnemyWave.SpawnType.Xm });
		typeof(EnemyManager).GetField("currentIndex", own).SetValue(EnemyManager.instance, 0);
		typeof(EnemyManager).GetField("smallTimer", own).SetValue(EnemyManager.instance, 100f);
		Engine.Frame();
		// The head spawned in that frame is gone while the body remains.
		Assert.True(Object.FindObjectOfType<EnemyHead>() == null);
		Assert.True(Object.FindObjectOfType<EnemyBody>() != null);
		EnemyControl.instance.AttackEnemy(100f);
		// The tower is then defeated, and after 10 s the enemy change must have finished.
		Player.Run("wait 10");
		Assert.False(GameManager.instance.isChangingEnemy);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void FreeDamageHitsTheTower()
	{
		Battle("freedamage_level", 1);
		float hp = Bar("hpenemy");
		Use(Skills.freeDamage);
		Engine.RunSeconds(1f);
		Assert.True(Bar("hpenemy") < hp);
		Assert.False(SkillManager.instance.isUsingSkill(Skills.freeDamage));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void CoinPaysCoinsByLevel()
	{
		Battle("coin_level", 3);
		SkillManager.instance.SetNextSkill(Skills.coin);
		WaitBubble();
		int coins = CoinManager.instance.GetRecentCoin();
		Player.Run("tap magicBubble(Clone)");
		// At level 3 the coin skill pays 7 coins into the recent count.
		Assert.Equal(coins + 7, CoinManager.instance.GetRecentCoin());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void GolemKnocksBackShotsInItsLane()
	{
		Battle("golem_level", 1);
		Use(Skills.golem);
		GameObject shot = ShotAt(SkillGolem.instance.transform.position.y);
		float nearest = 10;
		for (int i = 0; i < 600 && shot != null; i++) { nearest = Mathf.Min(nearest, shot.transform.position.x); Engine.Frame(); }
		// The shot must be knocked back before reaching the hero's hit line and must never pass
		// beyond one unit right of the golem.
		Assert.True(nearest > CharacterControl.HIT_X && nearest < SkillGolem.instance.GetGolemRight() + 1);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void HadokenBallsTappedClearAllLanes()
	{
		Battle("hadoken_level", 1);
		Use(Skills.hadoken);
		Engine.RunSeconds(0.5f);
		var spawned = new List<GameObject>();
		foreach (var s in new[] { EnemyWave.SpawnType.H, EnemyWave.SpawnType.M, EnemyWave.SpawnType.L }) spawned.Add(EnemyManager.instance.DoSpawn(s));
		Engine.RunSeconds(1f);
		// The first ball tap clears all three lanes; the second one uses the skill up.
		Assert.Equal("", Player.Run("tap hadokenBall"));
		Engine.RunSeconds(1f);
		Assert.All(spawned, s => Assert.True(s == null));
		Engine.RunSeconds(0.5f);
		Assert.Equal("", Player.Run("tap hadokenBall"));
		Engine.RunSeconds(1f);
		Assert.False(SkillManager.instance.isUsingSkill(Skills.hadoken));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ThreeSkillsCompleteTheFirstSkillMission()
	{
		Battle("coin_level", 1);
		for (int i = 0; i < 3; i++) Use(Skills.coin);
		// Three skill uses set the UseSkill mission pref to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("UseSkill"));
		Assert.Equal(0, Engine.errors);
	}

	// The skills of the next n bubbles, each left to disappear; the hero is kept alive meanwhile.
	static List<Skills> Draws(int n)
	{
		// The bubble's skill is private, so it is read by reflection.
		FieldInfo skill = typeof(MagicBubble).GetField("skill", BindingFlags.NonPublic | BindingFlags.Instance);
		var drawn = new List<Skills>();
		MagicBubble last = null;
		while (drawn.Count < n)
		{
			MagicBubble b = WaitBubble();
			// A bubble lasts many frames, so it is recorded only when a new instance replaces the
			// last one.
			if (b != last) drawn.Add((Skills)skill.GetValue(b));
			last = b;
			// Untouched shots hit the hero, so healing 100 every frame keeps the battle going
			// through long draws.
			CharacterControl.instance.Heal(100);
			Engine.Frame();
		}
		return drawn;
	}

	[Fact]
	public void WithoutLevelsOnlyLightningTimeAndShieldAreDrawn()
	{
		Battle();
		List<Skills> drawn = Draws(12);
		Assert.All(drawn, s => Assert.Contains(s, new[] { Skills.lighting, Skills.time, Skills.shield }));
		Assert.Equal(3, new HashSet<Skills>(drawn).Count);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void LevelledSkillsJoinThePoolAndShopSlotsAddChances()
	{
		// Slot 17 adds the hadoken twice more; slot 16 adds nothing while the golem has no level.
		Battle("hadoken_level", 1, "slotCount", 2, "slot1", 17, "slot2", 16);
		List<Skills> drawn = Draws(12);
		Assert.DoesNotContain(Skills.golem, drawn);
		// Hadoken is one entry plus two more from slot 17, so at least 4 of 12 draws are expected.
		Assert.True(drawn.FindAll(s => s == Skills.hadoken).Count >= 4);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ForeverSharpEyeRunsFromTheStartAndLeavesThePool()
	{
		Battle("sharpeye_level", 1, "slotCount", 1, "slot1", 1);
		Engine.Frame();
		Assert.NotNull(Object.FindObjectOfType<SkillSharpEye>());
		SkillManager.instance.SetNextSkill(Skills.sharpEye);
		// The skill is requested for the next bubble, yet a sharp eye that runs from the start
		// must not be drawn.
		Assert.DoesNotContain(Skills.sharpEye, Draws(8));
		Assert.NotNull(Object.FindObjectOfType<SkillSharpEye>());
		Assert.Equal(0, Engine.errors);
	}
}
