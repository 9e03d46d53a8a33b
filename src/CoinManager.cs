/*
 * Keeps two coin counts. The instance field totals coins earned this session, and each gain spawns
 * a CoinPlus popup and updates CoinGUI. The static methods read and write the saved wallet in
 * PlayerPrefs under COIN_KEY and refresh the "FixBarCoinWallet" label. Session gains go through
 * AddCoin, which doubles them when ShopManager.isDoubleCoin is true.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	public const string COIN_KEY = "coinNumber";

	public static CoinManager instance;

	public GameObject coinPlus;

	public GameObject coinGUIGO;
	private CoinGUI coinGUI;

	private int coin;

	void Awake() {
		instance = this;
		coin = 0;
		coinGUI = coinGUIGO.GetComponent<CoinGUI>();
	}

	public void AddCoinSkill() {
		int baseAve = 3;
		int level = PlayerPrefs.GetInt("coin_level");
		if(level == 0) {
			Debug.LogError("Skill level 0 was used");
		}

		// coin_level 1 to 6 gives 3, 5, 7, 9, 12 or 15 coins; any other level keeps the default of
		// 3.
		switch(level) {
		case 1:
			baseAve = 3;
			break;
		case 2:
			baseAve = 5;
			break;
		case 3:
			baseAve = 7;
			break;
		case 4:
			baseAve = 9;
			break;
		case 5:
			baseAve = 12;
			break;
		case 6:
			baseAve = 15;
			break;
		}

		instance.AddCoin(baseAve, new Vector3(-5, -2.4f));
	}

	public void AddCoin(int coin, Vector3 position) {
		if(ShopManager.isDoubleCoin()) {
			coin *= 2;
		}
		this.coin += coin;
		GameObject plus = Instantiate(coinPlus) as GameObject;
		plus.GetComponent<CoinPlus>().SetValue(coin);
		// The popup keeps the given x and y but always takes z -70.
		plus.transform.position = new Vector3(position.x, position.y, -70);

		coinGUI.SetValue(this.coin);
	}

	public void AddCoinWithAttack(int chargeLevel, Vector3 position) {
		int coin = 0;
		
		int backgroundTime = EnemyControl.instance.getCurrentBackgroundTime();
		// Later backgrounds, and any round after the first, pay more per charge level. In round 1,
		// a background time other than 1, 2 or 3, or a charge level outside 1 to 5, leaves coin at
		// 0, which still spawns a popup.
		if(backgroundTime == 3 || GameManager.round > 1) {
			switch(chargeLevel) {
			case 1:
				coin = 3;
				break;
			case 2:
				coin = 7;
				break;
			case 3:
				coin = 10;
				break;
			case 4:
				coin = 14;
				break;
			case 5:
				coin = 20;
				break;
			}
		}
		else if(backgroundTime == 1) {
			switch(chargeLevel) {
			case 1:
				coin = 1;
				break;
			case 2:
				coin = 3;
				break;
			case 3:
				coin = 5;
				break;
			case 4:
				coin = 8;
				break;
			case 5:
				coin = 11;
				break;
			}
		}
		else if(backgroundTime == 2) {
			switch(chargeLevel) {
			case 1:
				coin = 2;
				break;
			case 2:
				coin = 5;
				break;
			case 3:
				coin = 8;
				break;
			case 4:
				coin = 13;
				break;
			case 5:
				coin = 17;
				break;
			}
		}

		AddCoin(coin, position);
	}

	public int GetRecentCoin() {
		return coin;
	}

	/// <summary>
	/// Deducts and saves only when the wallet covers the price; otherwise nothing changes.
	/// </summary>
	public static bool Buy(int price) {
		int coin = PlayerPrefs.GetInt(COIN_KEY);
		if(price <= coin) {
			coin -= price;
			PlayerPrefs.SetInt(COIN_KEY, coin);
			UpdateCoinFixBar();
			return true;
		}
		return false;
	}

	public static void AddCoin(int newCoin) {
		int coin = PlayerPrefs.GetInt(COIN_KEY);
		PlayerPrefs.SetInt(COIN_KEY, coin + newCoin);
		UpdateCoinFixBar();
	}

	public static void UpdateCoinFixBar() {
		string coinText = "" + PlayerPrefs.GetInt(COIN_KEY);
		GameObject goText = GameObject.Find("FixBarCoinWallet");
		if(goText == null) {
			Debug.LogError("Can't Find Fix Bar Coin");
			return ;
		}
		string temp = "";
		int count = 0;
		// Walks the digits right to left and inserts a comma before every fourth, so "1234567"
		// becomes "1,234,567".
		for(int i = coinText.Length - 1; i >= 0; i--) {
			count++;
			if(count > 3) {
				temp = "," + temp;
				count = 1;
			}
			temp = coinText[i] + temp;
		}
		coinText = temp;
		goText.GetComponent<UILabel>().text = "" + coinText;
	}

	public static int GetAllCoin() {
		return PlayerPrefs.GetInt(COIN_KEY, 0);
	}
}
