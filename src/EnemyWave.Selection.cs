/*
 * Picks the next enemy wave for a tower and health step, and shortens two spawn intervals under
 * harder conditions. GetNext keeps static state between calls: the tower and health it last saw, a
 * pack number rolled from 1 to 3, and an index into that pack. Each call chooses a table of waves
 * from tower, health, pack, round and background time, then returns the wave at the index and
 * advances it. A change of tower or health, or reaching the end of a pack, rolls a new pack and
 * restarts at index 0. GetSmallTime and GetBigTime read round and background time only to scale an
 * interval.
 */
using UnityEngine;

public partial class EnemyWave : MonoBehaviour
{
	/// <summary>
	/// Returns SmallTime cut to 80% when the background time is 2 or 3 or the round is past 1; for
	/// example, a SmallTime of 5 becomes 4. This reads the raw background value and round, so
	/// background 0 with round 0 or 1 leaves the time unchanged.
	/// </summary>
	public static float GetSmallTime()
	{
		if (EnemyControl.instance.getCurrentBackgroundTime() == 2 || EnemyControl.instance.getCurrentBackgroundTime() == 3 || GameManager.round > 1)
		{
			return SmallTime * 0.8f;
		}
		return SmallTime;
	}

	/// <summary>
	/// Same rule as GetSmallTime, applied to BigTime: with background 2 or 3, or from round 2 on, a
	/// BigTime of 10 gives 8, while round 1 with background 1 returns it as is.
	/// </summary>
	public static float GetBigTime()
	{
		if (EnemyControl.instance.getCurrentBackgroundTime() == 2 || EnemyControl.instance.getCurrentBackgroundTime() == 3 || GameManager.round > 1)
		{
			return BigTime * 0.8f;
		}
		return BigTime;
	}

	/// <summary>
	/// Returns the next wave as an array of SpawnType values; the switch below handles towerNum 1
	/// to 14 and healthNum 1 or 2. Results depend on call order: repeated calls with one tower and
	/// health pair walk through a pack wave by wave, but a caller that alternates between two
	/// towers gets a freshly rolled pack, starting at its first wave, on every call.
	/// </summary>
	public static SpawnType[] GetNext(int towerNum, int healthNum)
	{
		// A new tower or health step drops the old pack position; repeating the same pair keeps
		// currentIndex so the walk continues where it stopped.
		if (towerNum != currentTower || healthNum != currentHealth)
		{
			currentTower = towerNum;
			currentHealth = healthNum;
			// Random.Range with int arguments excludes the upper bound, so this yields 1, 2 or 3,
			// matching the three pack cases below; the float conversion and FloorToInt leave the
			// value unchanged.
			currentWavePack = Mathf.FloorToInt(Random.Range(1, 4));
			currentIndex = 0;
		}
		// Starts as an empty table, so a tower, health, pack or boss value that no case matches
		// leaves waves with length zero.
		SpawnType[][] waves = new SpawnType[0][];
		// Round 0 counts as round 1 for the table choices below that test round, so before any
		// round is set the round-1 tables apply.
		int round = (GameManager.round != 0) ? GameManager.round : 1;
		// Background time falls back to 1 when there is no EnemyControl instance or it reports 0;
		// for example, a missing controller in round 1 selects the base tables rather than
		// Twilight or Darknight.
		int backgroundTime = (EnemyControl.instance == null) ? 1 : ((EnemyControl.instance.getCurrentBackgroundTime() != 0) ? EnemyControl.instance.getCurrentBackgroundTime() : 1);
		// Towers 3, 6, 9 and 12 use only Darknight tables, 13 chooses by boss, and 14 by health
		// and pack alone. Towers 1, 2, 4, 5, 7, 8, 10 and 11 share one three-way rule: round 1
		// with background 1 gives the base table, round 1 with background 2 the Twilight table,
		// and anything else the Darknight table.
		switch (towerNum)
		{
		case 1:
			// A healthNum other than 1 or 2 matches neither case here, so waves stays empty.
			switch (healthNum)
			{
			case 1:
				// currentWavePack is 1, 2 or 3 from the roll, choosing one of three alternative
				// packs for this tower and health step.
				switch (currentWavePack)
				{
				case 1:
					// Example: round 3 with background 1 falls through to Tower1_1_1_Darknight,
					// because both earlier branches need round 1; round 1 with background 3, or
					// any background other than 1 and 2, lands there too.
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_1_1_Twilight;
					}
					else
					{
						waves = Tower1_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_1_2_Twilight;
					}
					else
					{
						waves = Tower1_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_1_3_Twilight;
					}
					else
					{
						waves = Tower1_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_2_1_Twilight;
					}
					else
					{
						waves = Tower1_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_2_2_Twilight;
					}
					else
					{
						waves = Tower1_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower1_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower1_2_3_Twilight;
					}
					else
					{
						waves = Tower1_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 2 follows the same round and background rule as tower 1, with its own tables.
		case 2:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_1_1_Twilight;
					}
					else
					{
						waves = Tower2_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_1_2_Twilight;
					}
					else
					{
						waves = Tower2_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_1_3_Twilight;
					}
					else
					{
						waves = Tower2_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_2_1_Twilight;
					}
					else
					{
						waves = Tower2_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_2_2_Twilight;
					}
					else
					{
						waves = Tower2_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower2_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower2_2_3_Twilight;
					}
					else
					{
						waves = Tower2_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 3 ignores round and background: each health and pack pair maps straight to one
		// Darknight table.
		case 3:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower3_1_1_Darknight;
					break;
				case 2:
					waves = Tower3_1_2_Darknight;
					break;
				case 3:
					waves = Tower3_1_3_Darknight;
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower3_2_1_Darknight;
					break;
				case 2:
					waves = Tower3_2_2_Darknight;
					break;
				case 3:
					waves = Tower3_2_3_Darknight;
					break;
				}
				break;
			}
			break;
		// Tower 4 uses the three-way base, Twilight and Darknight rule described above.
		case 4:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_1_1_Twilight;
					}
					else
					{
						waves = Tower4_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_1_2_Twilight;
					}
					else
					{
						waves = Tower4_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_1_3_Twilight;
					}
					else
					{
						waves = Tower4_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_2_1_Twilight;
					}
					else
					{
						waves = Tower4_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_2_2_Twilight;
					}
					else
					{
						waves = Tower4_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower4_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower4_2_3_Twilight;
					}
					else
					{
						waves = Tower4_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 5 uses the same three-way rule, so only round 1 with background 1 or 2 reaches the
		// non-Darknight tables.
		case 5:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_1_1_Twilight;
					}
					else
					{
						waves = Tower5_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_1_2_Twilight;
					}
					else
					{
						waves = Tower5_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_1_3_Twilight;
					}
					else
					{
						waves = Tower5_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_2_1_Twilight;
					}
					else
					{
						waves = Tower5_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_2_2_Twilight;
					}
					else
					{
						waves = Tower5_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower5_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower5_2_3_Twilight;
					}
					else
					{
						waves = Tower5_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Like tower 3, tower 6 has only Darknight tables, so round and background play no part.
		case 6:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower6_1_1_Darknight;
					break;
				case 2:
					waves = Tower6_1_2_Darknight;
					break;
				case 3:
					waves = Tower6_1_3_Darknight;
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower6_2_1_Darknight;
					break;
				case 2:
					waves = Tower6_2_2_Darknight;
					break;
				case 3:
					waves = Tower6_2_3_Darknight;
					break;
				}
				break;
			}
			break;
		// Tower 7 returns to the three-way round and background rule.
		case 7:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_1_1_Twilight;
					}
					else
					{
						waves = Tower7_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_1_2_Twilight;
					}
					else
					{
						waves = Tower7_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_1_3_Twilight;
					}
					else
					{
						waves = Tower7_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_2_1_Twilight;
					}
					else
					{
						waves = Tower7_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_2_2_Twilight;
					}
					else
					{
						waves = Tower7_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower7_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower7_2_3_Twilight;
					}
					else
					{
						waves = Tower7_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 8 uses the three-way rule as well.
		case 8:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_1_1_Twilight;
					}
					else
					{
						waves = Tower8_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_1_2_Twilight;
					}
					else
					{
						waves = Tower8_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_1_3_Twilight;
					}
					else
					{
						waves = Tower8_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_2_1_Twilight;
					}
					else
					{
						waves = Tower8_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_2_2_Twilight;
					}
					else
					{
						waves = Tower8_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower8_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower8_2_3_Twilight;
					}
					else
					{
						waves = Tower8_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 9, like towers 3 and 6, maps health and pack directly to Darknight tables.
		case 9:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower9_1_1_Darknight;
					break;
				case 2:
					waves = Tower9_1_2_Darknight;
					break;
				case 3:
					waves = Tower9_1_3_Darknight;
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower9_2_1_Darknight;
					break;
				case 2:
					waves = Tower9_2_2_Darknight;
					break;
				case 3:
					waves = Tower9_2_3_Darknight;
					break;
				}
				break;
			}
			break;
		// Tower 10 uses the three-way round and background rule.
		case 10:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_1_1_Twilight;
					}
					else
					{
						waves = Tower10_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_1_2_Twilight;
					}
					else
					{
						waves = Tower10_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_1_3_Twilight;
					}
					else
					{
						waves = Tower10_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_2_1_Twilight;
					}
					else
					{
						waves = Tower10_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_2_2_Twilight;
					}
					else
					{
						waves = Tower10_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower10_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower10_2_3_Twilight;
					}
					else
					{
						waves = Tower10_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 11 uses the three-way round and background rule.
		case 11:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_1_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_1_1_Twilight;
					}
					else
					{
						waves = Tower11_1_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_1_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_1_2_Twilight;
					}
					else
					{
						waves = Tower11_1_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_1_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_1_3_Twilight;
					}
					else
					{
						waves = Tower11_1_3_Darknight;
					}
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_2_1;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_2_1_Twilight;
					}
					else
					{
						waves = Tower11_2_1_Darknight;
					}
					break;
				case 2:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_2_2;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_2_2_Twilight;
					}
					else
					{
						waves = Tower11_2_2_Darknight;
					}
					break;
				case 3:
					if (round == 1 && backgroundTime == 1)
					{
						waves = Tower11_2_3;
					}
					else if (round == 1 && backgroundTime == 2)
					{
						waves = Tower11_2_3_Twilight;
					}
					else
					{
						waves = Tower11_2_3_Darknight;
					}
					break;
				}
				break;
			}
			break;
		// Tower 12, like towers 3, 6 and 9, uses Darknight tables only.
		case 12:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower12_1_1_Darknight;
					break;
				case 2:
					waves = Tower12_1_2_Darknight;
					break;
				case 3:
					waves = Tower12_1_3_Darknight;
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					waves = Tower12_2_1_Darknight;
					break;
				case 2:
					waves = Tower12_2_2_Darknight;
					break;
				case 3:
					waves = Tower12_2_3_Darknight;
					break;
				}
				break;
			}
			break;
		// Tower 13 chooses its tables by the boss that BossManager reports, then by health and
		// pack; the braces give bossRound a scope limited to this case.
		case 13:
		{
			int bossRound = GameManager.round;
			// currentBoss is compared with BossType values cast to int, so a boss value matching
			// none of the three cases leaves waves empty.
			switch (BossManager.instance.currentBoss)
			{
			case (int)Boss.BossType.fire:
				switch (healthNum)
				{
				case 1:
					switch (currentWavePack)
					{
					case 1:
						// Only Boss 1 splits on the round. Round 1 uses the _1 tables, and any
						// other round, including 0, uses the _2 tables, because this reads
						// GameManager.round directly rather than the adjusted round.
						if (bossRound == 1)
						{
							waves = Boss1_1_1_1;
						}
						else
						{
							waves = Boss1_1_1_2;
						}
						break;
					case 2:
						if (bossRound == 1)
						{
							waves = Boss1_1_2_1;
						}
						else
						{
							waves = Boss1_1_2_2;
						}
						break;
					case 3:
						if (bossRound == 1)
						{
							waves = Boss1_1_3_1;
						}
						else
						{
							waves = Boss1_1_3_2;
						}
						break;
					}
					break;
				case 2:
					switch (currentWavePack)
					{
					case 1:
						if (bossRound == 1)
						{
							waves = Boss1_2_1_1;
						}
						else
						{
							waves = Boss1_2_1_2;
						}
						break;
					case 2:
						if (bossRound == 1)
						{
							waves = Boss1_2_2_1;
						}
						else
						{
							waves = Boss1_2_2_2;
						}
						break;
					case 3:
						if (bossRound == 1)
						{
							waves = Boss1_2_3_1;
						}
						else
						{
							waves = Boss1_2_3_2;
						}
						break;
					}
					break;
				}
				break;
			// The death and dragon bosses ignore round and background; each health and pack pair
			// has exactly one table.
			case (int)Boss.BossType.death:
				switch (healthNum)
				{
				case 1:
					switch (currentWavePack)
					{
					case 1:
						waves = Boss2_1_1;
						break;
					case 2:
						waves = Boss2_1_2;
						break;
					case 3:
						waves = Boss2_1_3;
						break;
					}
					break;
				case 2:
					switch (currentWavePack)
					{
					case 1:
						waves = Boss2_2_1;
						break;
					case 2:
						waves = Boss2_2_2;
						break;
					case 3:
						waves = Boss2_2_3;
						break;
					}
					break;
				}
				break;
			case (int)Boss.BossType.dragon:
				switch (healthNum)
				{
				case 1:
					switch (currentWavePack)
					{
					case 1:
						waves = Boss3_1_1;
						break;
					case 2:
						waves = Boss3_1_2;
						break;
					case 3:
						waves = Boss3_1_3;
						break;
					}
					break;
				case 2:
					switch (currentWavePack)
					{
					case 1:
						waves = Boss3_2_1;
						break;
					case 2:
						waves = Boss3_2_2;
						break;
					case 3:
						waves = Boss3_2_3;
						break;
					}
					break;
				}
				break;
			}
			break;
		}
		// Tower 14 does not consult BossManager; it always uses the Boss4 tables, chosen by health
		// and pack.
		case 14:
			switch (healthNum)
			{
			case 1:
				switch (currentWavePack)
				{
				case 1:
					waves = Boss4_1_1;
					break;
				case 2:
					waves = Boss4_1_2;
					break;
				case 3:
					waves = Boss4_1_3;
					break;
				}
				break;
			case 2:
				switch (currentWavePack)
				{
				case 1:
					waves = Boss4_2_1;
					break;
				case 2:
					waves = Boss4_2_2;
					break;
				case 3:
					waves = Boss4_2_3;
					break;
				}
				break;
			}
			break;
		}
		// Hands out the wave at currentIndex and post-increments it, so a pack of four waves
		// returns indexes 0, 1, 2 and 3 over four calls.
		if (currentIndex < waves.Length)
		{
			return waves[currentIndex++];
		}
		// Once the pack is used up, a new pack number is rolled the same way as above; it may
		// repeat the previous number, which replays that pack from the start.
		currentWavePack = Mathf.FloorToInt(Random.Range(1, 4));
		currentIndex = 0;
		// The recursive call reruns the table selection with the new pack; because tower and
		// health still equal the stored values, it does not roll a second time, and it serves the
		// new pack's first wave.
		return GetNext(towerNum, healthNum);
	}

	/// <summary>
	/// Element type of the wave arrays that GetNext returns. Values take default numbering from 0
	/// in declaration order, so inserting or reordering members changes their integer values.
	/// </summary>
	public enum SpawnType
	{
		H,
		M,
		L,
		A,
		Xm,
		Xw,
		Sh,
		Sm,
		Sw,
		Dm,
		Dw,
		Pm,
		Pw,
		Fh,
		Fm,
		Fw,
		E,
		W,
		Mh,
		Mf,
		Lf,
		Mp,
		Lp,
		C,
		Bh,
		Bm,
		Bl,
		R,
		G,
		Vh,
		Vm,
		Vl
	}
}
