/*
 * Keeps the current boss as an integer that cycles from 1 up to the witch value of Boss.BossType,
 * and maps it to starting hit points.
 */
using UnityEngine;

public class BossManager : MonoBehaviour {

	public static BossManager instance;

	public int currentBoss{ get; private set; }

	void Awake(){
		instance = this;
		currentBoss = 0;
	}

	public void CreateBoss(){
		currentBoss ++;
		if (currentBoss > ((int) Boss.BossType.witch)) {
			currentBoss = 1;
		}
	}

	public int GetBossHP(){
		// Stays 1 for boss 0, which holds before the first CreateBoss call, and for any value not
		// listed below.
		int hp = 1;
		switch (currentBoss) {
		case (int) Boss.BossType.death:
			hp = 25;
			break;
		case (int) Boss.BossType.dragon:
			hp = 30;
			break;
		case (int) Boss.BossType.fire:
			hp = 35;
			break;
		case (int) Boss.BossType.witch:
			hp = 40;
			break;
		}

		return hp;
	}
}
