/*
 * Plays the battle from tower 10 into each of the four bosses with an automatic player. The tests
 * check each boss's hp, the objects and states of its attacks, its coin reward and the order
 * bosses come in. They also check the timing windows in which Death's and the Dragon's attacks can
 * be blocked. Every test runs through Play, which parries shots, presses D now and then and, when
 * asked, throws full balls. ReachBoss, Sees and Defeat wrap Play with different stopping
 * conditions, and setup, reflection reads and Calm come from BattleTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PlayerApp;
using UnityEngine;
using Xunit;

public class BossTests
{
	static float BossHp { get { return BattleTests.Get<float>(EnemyControl.instance, "hp"); } }
	static int Coins { get { return CoinManager.instance.GetRecentCoin(); } }
	static bool Changing { get { return GameManager.instance.isChangingEnemy; } }
	/// <summary>
	/// True only when boss n is up and the change of enemy has finished.
	/// </summary>
	static bool Boss(int n) { return EnemyControl.instance.isBossing && BossManager.instance.currentBoss == n && !Changing; }

	// The battle after Ready, started at tower 10 by the shop's tower skip.
	static void Battle()
	{
		// Starts at tower 10 with 2 hearts, so boss 1 comes next and its heart reward can be seen
		// to reach 3.
		BattleTests.Battle("skipTower3=1", "heartAmount=2");
	}

	// Plays as a player: swipes at shots in reach and now and then to the right (which also meets the
	// bosses' slash, ground wave and tackle); with fire, throws full balls at the enemy.
	static void Play(Func<bool> done, bool fire)
	{
		for (int i = 0; !done(); i++)
		{
			// 36000 passes is ten minutes at 60 frames a second. Any end of the game fails the
			// test, so the hero has to survive throughout.
			Assert.True(i < 60 * 600, "not in time");
			Assert.False(GameManager.instance.isGameEnd);
			string swipe = BattleTests.InReach();
			// Balls are used only when no shot is in reach and no change is under way: an empty
			// ball is filled to the maximum and a full one thrown at once. The continue means no
			// key press or frame follows in that pass, and charge levels 1 to 4 fall through to
			// the swipe branch.
			if (fire && swipe == null && !Changing)
			{
				if (WizardControl.instance.currentChargeLevel == 0) WizardControl.instance.UpgradeBallToMax();
				if (WizardControl.instance.currentChargeLevel == 5) { Player.Run("hold mageball"); Player.Run("release"); continue; }
			}
			if (swipe != null) Player.Run("swipe " + swipe);
			else if (i % 4 == 0) Player.Run("key D");
			else Engine.Frame();
		}
	}

	static void ReachBoss(int n)
	{
		Battle();
		Play(() => Boss(n), true);
	}

	// Plays until every name is seen: objects, or "Death <state>" / "Dragon <state>".
	static void Sees(params string[] names)
	{
		var seen = new HashSet<string>();
		Play(() =>
		{
			// Names are gathered over the whole fight, so each attack needs to be seen only once.
			// Death's and the Dragon's private states are read on every pass as well.
			foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) seen.Add(b.name);
			seen.Add("Death " + BattleTests.Get<Death.State>(Death.instance, "state"));
			seen.Add("Dragon " + BattleTests.Get<Dragon.State>(Dragon.instance, "state"));
			return names.All(seen.Contains);
		}, false);
	}

	// Throws until the boss falls; the coins of the frame it fell in.
	static int Defeat()
	{
		int before = 0;
		// before is refreshed on each pass until the change starts, so it holds the coins of the
		// last pass before the boss fell. E.g. 40 coins and then a 300 reward gives 300; the test
		// ranges allow 40 more for coins gained in that same pass.
		Play(() => { if (!Changing) before = Coins; return Changing; }, true);
		return Coins - before;
	}

	// No more waves and no shots on the way.
	static void Calm()
	{
		BattleTests.Calm();
		Player.Run("wait 0.1");
	}

	[Fact]
	public void TheRobotComesAtThirteenWithPairedShotsAndPays300AndAHeart()
	{
		ReachBoss(1);
		Assert.Equal(35f, BossHp);
		// Waits until one shot starts at x 1.3 and another starts 3.4 further right at the same
		// height, the robot's paired shots.
		Play(() => UnityEngine.Object.FindObjectsOfType<Enemy>().Select(e => BattleTests.Get<Vector3>(e, "startPosition"))
			.Any(a => Mathf.Abs(a.x - 1.3f) < 0.01f && UnityEngine.Object.FindObjectsOfType<Enemy>().Any(b => BattleTests.Get<Vector3>(b, "startPosition") == a + new Vector3(3.4f, 0, 0))), false);
		Assert.InRange(Defeat(), 300, 340);
		// Hearts go from the 2 set in Battle to 3.
		Assert.Equal(3, PlayerPrefs.GetInt("heartAmount"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void DeathSendsWavesSlashesAndThrowsItsScytheAndPays500()
	{
		ReachBoss(2);
		Assert.Equal(25f, BossHp);
		Assert.True(GameObject.Find("DeathTower") != null);
		// Death's attacks show up as clones of its prefabs and as its Slash and Sythe states.
		Sees("deathWave(Clone)", "deathWaveTop(Clone)", "deathLow(Clone)", "Death Slash", "Death Sythe", "deathSythe(Clone)");
		Assert.InRange(Defeat(), 500, 540);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheDragonFiresFromItsHeadsAndTacklesAndPays700ThenTheWitchComesAtOnce()
	{
		ReachBoss(3);
		Assert.Equal(30f, BossHp);
		Sees("DragonFire(Clone)", "DragonFirePurple(Clone)", "DragonFireTop(Clone)", "Dragon dash");
		Assert.InRange(Defeat(), 700, 740);
		// After the Dragon, the change ends straight in boss 4, with no tower between them.
		Play(() => !Changing, false);
		Assert.True(Boss(4));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheWitchCastsIceBarrierMeteorsAndWarpAndPays999ThenTheRoundGoesUp()
	{
		ReachBoss(4);
		Assert.Equal(40f, BossHp);
		Assert.True(GameObject.Find("WitchStone") != null);
		Sees("witchIce(Clone)", "barrier(Clone)", "witchMeteor(Clone)", "witchWarp(Clone)");
		// Waits for the barrier to go and come back, so the throw below meets a fresh barrier; a
		// full ball then leaves hp and coins unchanged.
		Play(() => WitchBarrier.instance == null, false);
		Play(() => WitchBarrier.instance != null, false);
		float hp = BossHp;
		int coins = Coins;
		WizardControl.instance.UpgradeBallToMax();
		Player.Run("wait 0.1");
		Player.Run("hold mageball");
		Player.Run("release");
		Player.Run("wait 1");
		Assert.Equal(hp, BossHp);
		Assert.Equal(coins, Coins);
		Assert.InRange(Defeat(), 999, 1040);
		Play(() => !Changing, false);
		// After the Witch the round is 2, no boss is up, and the background count starts again at
		// 1.
		Assert.Equal(2, GameManager.round);
		Assert.False(EnemyControl.instance.isBossing);
		Assert.Equal(1, EnemyControl.instance.getCurrentBackgroundTime());
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void BossesComeInOrderBetweenTheTowersOfEachBackground()
	{
		Battle();
		string order = "T";
		bool was = false;
		Play(() =>
		{
			// Each time a change ends, the enemy now standing is added as T, or as B with the boss
			// number. From tower 10 the expected run is a tower, boss 1, eight towers, boss 2,
			// twelve towers, bosses 3 and 4 back to back, then a tower in round 2.
			if (was && !Changing) order += EnemyControl.instance.isBossing ? " B" + BossManager.instance.currentBoss : " T";
			was = Changing;
			return GameManager.round == 2 && !Changing;
		}, true);
		Assert.Equal("T B1" + string.Concat(Enumerable.Repeat(" T", 8)) + " B2" + string.Concat(Enumerable.Repeat(" T", 12)) + " B3 B4 T", order);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void DeathsSlashAndGroundWaveAreBlockedOnlyInTheirWindowAndCountAsParries()
	{
		ReachBoss(2);
		Calm();
		float hp = BattleTests.HeroHp;
		Death.instance.DoSlash();
		Player.Run("wait 0.5");
		// D half a second after the slash starts is too early, and the hero loses 1 hp. At 0.75
		// seconds it blocks and counts as a parry, making combo 1.
		Player.Run("key D");
		Player.Run("wait 0.6");
		Assert.Equal(hp - 1, BattleTests.HeroHp);
		Death.instance.DoSlash();
		Player.Run("wait 0.75");
		Player.Run("key D");
		Player.Run("wait 0.5");
		Assert.Equal(hp - 1, BattleTests.HeroHp);
		Assert.Equal(1, BattleTests.Combo);

		EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.Fw);
		Player.Run("wait 0.5");
		// The ground wave works the same way: D at 0.5 seconds is hit, D at 1.15 seconds blocks.
		// The hit resets the combo, as in BattleTests, so the 1 asserted below is this block
		// alone.
		Player.Run("key D");
		Player.Run("wait 1");
		Assert.Equal(hp - 2, BattleTests.HeroHp);
		EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.Fw);
		Player.Run("wait 1.15");
		Player.Run("key D");
		Player.Run("wait 0.5");
		Assert.Equal(hp - 2, BattleTests.HeroHp);
		Assert.Equal(1, BattleTests.Combo);

		EnemyManager.instance.DoSpawn(EnemyWave.SpawnType.Fw);
		Player.Run("wait 0.4");
		// A slash begun 0.4 seconds after a wave shares one D at 1.15 seconds into the wave. Both
		// are blocked, no hp is lost, and the combo goes from 1 to 3.
		Death.instance.DoSlash();
		Player.Run("wait 0.75");
		Player.Run("key D");
		Player.Run("wait 1");
		Assert.Equal(hp - 2, BattleTests.HeroHp);
		Assert.Equal(3, BattleTests.Combo);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheDragonsTackleIsBlockedOnlyInItsDash()
	{
		ReachBoss(3);
		Calm();
		float hp = BattleTests.HeroHp;
		Dragon.instance.DoTackle();
		Player.Run("wait 1");
		// D 1 second after the tackle starts is a hit. At 1.35 seconds it meets the dash and
		// blocks, making combo 1.
		Player.Run("key D");
		Player.Run("wait 4");
		Assert.Equal(hp - 1, BattleTests.HeroHp);
		Dragon.instance.DoTackle();
		Player.Run("wait 1.35");
		Player.Run("key D");
		Player.Run("wait 4");
		Assert.Equal(hp - 1, BattleTests.HeroHp);
		Assert.Equal(1, BattleTests.Combo);
		Assert.Equal(0, Engine.errors);
	}
}
