using UnityEngine;

/// <summary>
/// Sends the best results to the platform leaderboards through Social. Created in the boot
/// scene and kept across scenes.
/// </summary>
public class LeaderboardManager : MonoBehaviour {

	public static LeaderboardManager instance;

	public const string COMBO_BOARD = "combo";
	public const string SCORE_BOARD = "score";
	public const string TOWER_BOARD = "tower";

	void Awake () {
		// A second copy (the boot scene loaded again) removes itself.
		if(instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public static void ShowLeaderboardUI() {
		Social.ShowLeaderboardUI();
	}

	public void ReportCombo(int combo) {
		Report(combo, COMBO_BOARD);
	}

	public void ReportScore(int score) {
		Report(score, SCORE_BOARD);
	}

	public void ReportTower(int tower) {
		Report(tower, TOWER_BOARD);
	}

	private void Report(int value, string board) {
		Social.ReportScore(value, board, success => {
			Debug.Log("Leaderboard " + board + " " + value + (success ? " reported" : " not reported"));
		});
	}
}
