/*
 * Tracks the mission that unlocks the next skill tier. The tier is stored in PlayerPrefs as
 * "unlockedSkill", and skillToUnlock is one above it. Each tier has three goals: defeat enemies,
 * shoot big balls and use a skill. Their completion flags persist in PlayerPrefs, while the
 * counters live only in memory and restart in Start. ShootBigBall, UseSkill and DefeatEnemy count
 * events and call AllReady. AllReady unlocks the tier once all three flags are set, or otherwise
 * announces the single goal just met.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	/// <summary>
	/// In testing, Awake resets progress to tier 1 and presets the ball and enemy flags. Start then
	/// sets skillUsed to 2, so one skill use finishes the tier.
	/// </summary>
	public bool testing;
	
	
	
	public AudioClip equip;
	public static MissionManager instance;

	private int defeatedEnemy;
	private int ballShoot;
	private int skillUsed;

	//id 1 lightning
	//id 2 sharpeye
	//id 3 heal
	//id 4 fire
	//id 5 up

	private int skillToUnlock;


	// Use this for initialization

	void Awake () {
		if(testing) {
			PlayerPrefs.SetInt("unlockedSkill", 0);
			SetShootBall(true);
			SetDefeatEnemy(true);
		}

		instance = this;
	}

	void Start () {
		defeatedEnemy = 0;
		ballShoot = 0;
		skillUsed = 0;
		if(testing) {
			skillUsed = 2;
		}
		
		GetSkillToUnlock();
		CheckSkipCurrentSkill();
	}

	private void GetSkillToUnlock () {
		// PlayerPrefs.GetInt returns 0 for an absent key, so a fresh install starts at tier 1.
		skillToUnlock = PlayerPrefs.GetInt("unlockedSkill") + 1;
	}

	public bool GetDefeatEnemyAlready () {
		return PlayerPrefs.GetInt("DefeatEnemy") == 1;
	}

	private void SetDefeatEnemy (bool defeatEnemy) {
		PlayerPrefs.SetInt("DefeatEnemy", defeatEnemy ? 1 : 0);
	}

	public bool GetShootBallAlready() {
		return PlayerPrefs.GetInt("ShootBall") == 1;
	}

	private void SetShootBall (bool shootBall) {
		PlayerPrefs.SetInt("ShootBall", shootBall ? 1 : 0);
	}

	public bool GetUseSkillAlready() {
		return PlayerPrefs.GetInt("UseSkill") == 1;
	}

	private void SetUseSkill (bool useSkill) {
		PlayerPrefs.SetInt("UseSkill", useSkill ? 1 : 0);
	}

	/// <summary>
	/// Tier 2, for example, needs 3 defeated enemies, 4 big balls and 3 uses of sharpEye. Beyond
	/// tier 5 every target becomes 1000.
	/// </summary>
	private int GetEnemyToDefeat () {
		switch(skillToUnlock) {
		case 1 : return 1;
		case 2 : return 3;
		case 3 : return 6;
		case 4 : return 9;
		case 5 : return 12;
		default : return 1000;	
		}
	}

	private int GetBallToShoot () {
		switch(skillToUnlock) {
		case 1 : return 2;
		case 2 : return 4;
		case 3 : return 8;
		case 4 : return 12;
		case 5 : return 15;
		default : return 1000;	
		}
	}

	private int GetSkillCountToUse () {
		switch(skillToUnlock) {
		case 1 : return 3;
		case 2 : return 3;
		case 3 : return 3;
		case 4 : return 3;
		case 5 : return 3;
		default : return 1000;	
		}
	}

	private SkillManager.Skills GetSkillToUse () {
		switch(skillToUnlock) {
		case 1 : return SkillManager.Skills.lighting;
		case 2 : return SkillManager.Skills.sharpEye;
		case 3 : return SkillManager.Skills.heal;
		case 4 : return SkillManager.Skills.fire;
		case 5 : return SkillManager.Skills.upgrade;
		default : return SkillManager.Skills.lighting;	
		}
	}

	public void ShootBigBall () {
		// showAlready holds the flag as it was before this event, so the mission-complete message
		// appears only the first time the goal is reached.
		bool showAlready = GetShootBallAlready();
		ballShoot++;
		if(ballShoot >= GetBallToShoot()) {
			SetShootBall(true);
			Debug.Log("shoot ball complete");
			AllReady(1, !showAlready);
		}
	}

	public void UseSkill (SkillManager.Skills skill) {
		bool showAlready = GetUseSkillAlready();
		// In tier 1 any skill counts; later tiers count only the skill GetSkillToUse names.
		if(skillToUnlock == 1 || skill == GetSkillToUse() || testing) {
			skillUsed++;
			if(skillUsed >= GetSkillCountToUse()) {
				SetUseSkill(true);
				AllReady(2, !showAlready);
			}
		}
	}

	public void DefeatEnemy () {
		bool showAlready = GetDefeatEnemyAlready();
		defeatedEnemy++;
		if(defeatedEnemy >= GetEnemyToDefeat()) {
			SetDefeatEnemy(true);
			AllReady(3, !showAlready);
		}
	}

	private void AllReady (int type, bool showMission) {
		// The skillToUnlock <= 5 check stops unlocking after tier 5. Unlocking persists the tier,
		// clears all three flags and counters, and recomputes skillToUnlock.
		if(GetUseSkillAlready() && GetShootBallAlready() && GetDefeatEnemyAlready() && skillToUnlock <= 5){
			UnlockSkill(skillToUnlock);
			PlayerPrefs.SetInt("unlockedSkill", skillToUnlock);
			GameNGUI.instance.ShowUnlockMission();
			Debug.Log("unlock skill : "+skillToUnlock);
			SetUseSkill(false);
			SetShootBall(false);
			SetDefeatEnemy(false);
			skillUsed = 0;
			defeatedEnemy = 0;
			ballShoot = 0;
			GetSkillToUnlock();
			NGUITools.PlaySound(equip);
			if(testing){
				SetShootBall(true);
				SetDefeatEnemy(true);
				skillUsed = GetSkillCountToUse();
			}
		} else {
			if(showMission) {
				int skillId = PlayerPrefs.GetInt("unlockedSkill") + 1;
				string des = string.Empty;
				// Type 1, 2 and 3 pick the ball, skill and enemy description for the next tier.
				switch(type) {
				case 1 : des = SkillMission.getDescBall (skillId);
					break;
				case 2 : des = SkillMission.getDescSkill (skillId);
					break;
				case 3 : des = SkillMission.getDescEnemy (skillId);
					break;
				}
				NGUITools.PlaySound(equip);
				GameNGUI.instance.ShowMissionComplete(des);
			} else {
				Debug.Log("Show Already");
			}
		}
	}

	private void UnlockSkill (int i) {
		// Raises a level only from 0 to 1 and leaves a higher level untouched. Tier 1 maps to
		// sharpeye_level and so on up to vast_level for tier 5.
		switch(i){
		case 1 :
			if(PlayerPrefs.GetInt("sharpeye_level") == 0)
				PlayerPrefs.SetInt("sharpeye_level", 1);
			break;
		case 2 :
			if(PlayerPrefs.GetInt("heal_level") == 0)
				PlayerPrefs.SetInt("heal_level", 1);
			break;
		case 3 :
			if(PlayerPrefs.GetInt("fire_level") == 0)
				PlayerPrefs.SetInt("fire_level", 1);
			break;
		case 4 :
			if(PlayerPrefs.GetInt("up_level") == 0)
				PlayerPrefs.SetInt("up_level", 1);
			break;
		case 5 :
			if(PlayerPrefs.GetInt("vast_level") == 0)
				PlayerPrefs.SetInt("vast_level", 1);
			break;
		}
	}

	public void CheckSkipCurrentSkill () {
		// The checks run in ascending order and each skip advances skillToUnlock, so one call can
		// skip several consecutive tiers whose skills already have a level.
		if(skillToUnlock == 1 && PlayerPrefs.GetInt("sharpeye_level") > 0)
			SkipCurrentSkill();
		if(skillToUnlock == 2 && PlayerPrefs.GetInt("heal_level") > 0)
			SkipCurrentSkill();
		if(skillToUnlock == 3 && PlayerPrefs.GetInt("fire_level") > 0)
			SkipCurrentSkill();
		if(skillToUnlock == 4 && PlayerPrefs.GetInt("up_level") > 0)
			SkipCurrentSkill();
		if(skillToUnlock == 5 && PlayerPrefs.GetInt("vast_level") > 0)
			SkipCurrentSkill();
	}

	private void SkipCurrentSkill () {
		PlayerPrefs.SetInt("unlockedSkill", skillToUnlock);
		SetUseSkill(false);
		SetShootBall(false);
		SetDefeatEnemy(false);
		skillUsed = 0;
		defeatedEnemy = 0;
		ballShoot = 0;
		GetSkillToUnlock();
	}

}
