/*
 * Tracks two combo counters. magicComboCount is read through GetComboCount and set by UpgradeBall
 * and ClearCombo. comboCount is the visible streak, drawn as up to three digit sprites. AddCombo
 * raises both and gives rewards at multiples; MissCombo zeroes both and records the round's best.
 * Start must find the digit objects before AnimateCombo can draw.
 */
using UnityEngine;

public class ComboManager : MonoBehaviour {

	public static ComboManager instance;

	// Game
	private int magicComboCount;

	// GUI
	private int comboCount = 0;
	private int maxComboThisRound;

	public GameObject comboSystem;
	private GameObject comboL;
	private GameObject comboM;
	private GameObject comboR;
	private GameObject comboText;

	public AudioClip[] melodiesClips;

	void Awake() {
		instance = this;
		magicComboCount = 0;
		comboCount = 0;
		maxComboThisRound = 0;
	}

	void Start() {
		comboL = comboSystem.transform.Find("comboL").gameObject;
		comboM = comboSystem.transform.Find("comboM").gameObject;
		comboR = comboSystem.transform.Find("comboR").gameObject;
		comboText = comboSystem.transform.Find("comboText").gameObject;
		AnimateCombo();
	}

	void Update () {
	}

	private void AnimateCombo() {
		// Streaks under 2 are hidden. The right digit shows from 2, the middle from 10 and the
		// left from 100; for example, 127 shows 1, 2 and 7.
		if(comboCount < 2) {
			comboL.SetActive(false);
			comboM.SetActive(false);
			comboR.SetActive(false);
			comboText.SetActive(false);
		}
		else {
			comboR.SetActive(true);
			comboText.SetActive(true);

			int iXSubdivision = 5;
			int iYSubdivision = 2;
			Vector2 size = new Vector2(1f / iXSubdivision , 1.0f / iYSubdivision);

			int digit = comboCount % 10;

			int uIndex = GetUIndex(digit);
			int vIndex = GetVIndex(digit);
			
			// On the 5 by 2 sheet, v is 0.5 for the top row and 0 for the bottom row.
			Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
			comboR.renderer.material.SetTextureOffset ("_MainTex", offset);
			comboR.renderer.material.SetTextureScale ("_MainTex", size);

			digit = comboCount % 100 / 10;

			if(comboCount >= 10) {
				comboM.SetActive(true);
				
				uIndex = GetUIndex(digit);
				vIndex = GetVIndex(digit);
				offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
				comboM.renderer.material.SetTextureOffset ("_MainTex", offset);
				comboM.renderer.material.SetTextureScale ("_MainTex", size);
				
				digit = comboCount / 100;
				
				if(comboCount >= 100) {
					comboL.SetActive(true);
					
					uIndex = GetUIndex(digit);
					vIndex = GetVIndex(digit);
					offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
					comboL.renderer.material.SetTextureOffset ("_MainTex", offset);
					comboL.renderer.material.SetTextureScale ("_MainTex", size);
				}
			}
		}
	}

	/// <summary>
	/// The sheet holds 1 to 5 on the top row, then 6 to 9 and 0 on the bottom row. So 7 gives
	/// column 1, row 1, and 0 gives column 4, row 1.
	/// </summary>
	public int GetUIndex(int num) {
		switch(num) {
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			return num - 1;
		case 6:
		case 7:
		case 8:
		case 9:
			return num % 5 - 1;
		case 0:
			return 4;
		}
		return 1;
	}

	public int GetVIndex(int num) {
		switch(num) {
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			return 0;
		case 0:
		case 6:
		case 7:
		case 8:
		case 9:
			return 1;
		}
		return 1;
	}

	public void AddCombo() {
		// Hits before tutorial step 4 don't count, and at step 7 the magic count jumps to 15.
		if(GameManager.instance.isTutorial && TutorialManager.instance.GetTutorialStep() < 4) {
			return ;
		}
		magicComboCount++;
		if(GameManager.instance.isTutorial && TutorialManager.instance.GetTutorialStep() == 7) {
			magicComboCount = 15;
		}

		comboCount++;
		// Cycles through 15 clips, so combo 16 replays the first; the array needs at least 15
		// entries.
		NGUITools.PlaySound(melodiesClips[(comboCount - 1) % 15], 0.6f, 1);

		maxComboThisRound = Mathf.Max(maxComboThisRound, comboCount);
		if(comboCount % 20 == 0) {
			ScoreManager.instance.Combo20();
		}

		AnimateCombo();

		// Outside the tutorial, every third hit pays one coin. Hero 3 queues a shield every 15
		// hits, and hero 4 queues fire every 20.
		if(comboCount % 3 == 0 && !GameManager.instance.isTutorial) {
			CoinManager.instance.AddCoin(1, new Vector3(-3, .2f, 0));
		}

		if(comboCount % 15 == 0 && GameManager.HeroNum == 3) {
			SkillManager.instance.SetNextSkill(SkillManager.Skills.shield);
		}
		if(comboCount % 20 == 0 && GameManager.HeroNum == 4) {
			SkillManager.instance.SetNextSkill(SkillManager.Skills.fire);
		}
	}

	public void MissCombo() {
		magicComboCount = 0;
		maxComboThisRound = Mathf.Max(maxComboThisRound, comboCount);
		comboCount = 0;
		AnimateCombo();
	}

	public void ClearCombo() {
		magicComboCount = 0;
	}

	public int GetComboCount() {
		return magicComboCount;
	}

	public void UpgradeBall(int nextCount) {
		magicComboCount = nextCount;
	}

	public int GetMaxComboThisRound() {
		return maxComboThisRound;
	}
}
