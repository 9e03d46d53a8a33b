/*
 * Runs the end-of-round results screen. Start fills in towers, best combo and score, and adds the
 * round's coins to the stored total at once. It also records personal bests and leaderboard
 * reports. Update then only animates the coin labels over about 5 seconds.
 */
using UnityEngine;

public class RewardManager : MonoBehaviour {

	public UILabel currentTower;
	public UILabel currentCombo;
	public UILabel currentScore;
	public UILabel currentCoin;
	public UILabel allCoin;
	private int recentCoin;
	private int oldAllCoin;
	private int newAllCoin;
	private float time = 2f;
	private float timer;
	private float t1 = 0.5f;
	private float t2 = 0.5f;
	public AudioSource countMoneyClip;
	public AudioClip endCountMoneyClip;
	private bool hasPlayed1;
	private bool hasPlayed2;
	private bool hasPlayed3;
	private bool hasPlayed4;

	// Use this for initialization
	void Start () {
		int score = ScoreManager.instance.GetScore();
		int maxCombo = ComboManager.instance.GetMaxComboThisRound();
		int towersDestroyed = GameManager.instance.GetTowerDestroyedThisRound();

		currentTower.text = string.Empty + towersDestroyed;
		currentCombo.text = string.Empty + maxCombo;
		currentScore.text = string.Empty + score;

		recentCoin = CoinManager.instance.GetRecentCoin();


		if(GameManager.MageNum == 1) {
			// With MageNum 1 the coins get a 20% bonus rounded up, so 47 becomes 47 + 10 = 57.
			recentCoin += Mathf.CeilToInt(recentCoin * 0.2f);
		}

		oldAllCoin = CoinManager.GetAllCoin();
		// The totals are read before and after AddCoin so Update can count between them.
		CoinManager.AddCoin(recentCoin);
		newAllCoin = CoinManager.GetAllCoin();

		allCoin.text = string.Empty + oldAllCoin;
		currentCoin.text = "0";

		UserStatistics.SetBestCombo(maxCombo);
		UserStatistics.SetBestScore(score);
		UserStatistics.SetBestTower(towersDestroyed);

		LeaderboardManager.instance.ReportCombo(maxCombo);
		LeaderboardManager.instance.ReportScore(score);
		LeaderboardManager.instance.ReportTower(towersDestroyed);
	}

	void Update () {
		// With t1 = t2 = 0.5 and time = 2, the timeline waits until 0.5 s and counts the round's
		// coins up until 2.5 s. It holds until 3.0 s, then moves the coins into the total until
		// 5.0 s. After that the final values stay and the end sound plays once.
		timer += Time.deltaTime;
		if(timer <= t1) {

		} else if (timer <= t1 + time) {
			if(!hasPlayed1) {
				// The hasPlayed flags keep each sound from restarting on every frame of its stage.
				countMoneyClip.Play();
				hasPlayed1 = true;
			}
			currentCoin.text = string.Empty + Mathf.FloorToInt(Mathf.Lerp(0, recentCoin,
			                                                              (timer - t1) / time));
		}  else if (timer <= t1 + time + t2) {
			countMoneyClip.Stop();
			currentCoin.text = string.Empty + recentCoin;
		} else if (timer <= t1 + time + t2 + time) {
			if(!hasPlayed3) {
				countMoneyClip.Play();
				hasPlayed3 = true;
			}
			currentCoin.text = string.Empty + Mathf.FloorToInt(Mathf.Lerp(recentCoin, 0,
			                                                              (timer - t1 - time - t2) / time));
			allCoin.text = string.Empty + Mathf.FloorToInt(Mathf.Lerp(oldAllCoin, newAllCoin,
			                                                          (timer - t1 - time - t2) / time));
		} else {
			if(!hasPlayed4) {
				countMoneyClip.Stop();
				NGUITools.PlaySound(endCountMoneyClip);
				hasPlayed4 = true;
			}
			currentCoin.text = "0";
			allCoin.text = string.Empty+newAllCoin;
		}
	}
}
