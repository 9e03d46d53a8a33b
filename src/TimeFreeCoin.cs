/*
 * Runs a timed free-gold reward. The last claim time is kept in PlayerPrefs as a DateTime binary
 * string, and the wait in hours is read from PlayerPrefs with a default of 24. Update shows either
 * the countdown or a claim prompt every frame. PressFixbarTime either pays out the reward and
 * restarts the clock, or opens the pack shop. Packs reported through BoughtCoinTimePack shorten
 * the wait or raise the reward, and PrepareFreecoinGroup hides the buy controls of packs already
 * owned.
 */
using System;
using UnityEngine;

public class TimeFreeCoin : MonoBehaviour {
	public const string LAST_TIME_KEY = "lastTimeFreeCoin";
	public const string HOUR_NEED_KEY = "hourNeedFreeCoin";
	public const string COUNTDOWN_PACK_KEY_PREFIX = "countdownPackage";
	public const string BOUGHT_COIN_PACK_1 = "boughtCoinFreePack1";
	public const string BOUGHT_COIN_PACK_2 = "boughtCoinFreePack2";
	public const string BOUGHT_COIN_PACK_3 = "boughtCoinFreePack3";
	
	private static int hourNeeded = 1;
	public static TimeFreeCoin instance;
	public UILabel timeText;
	public GameObject direction;
	public TweenScale timeIconScale;
	public GameObject freeCoinTimeGroup;
	public GameObject freeCoinDisplay;
	public AudioClip purchaseClip;
	
	private DateTime lastTime;
	
	void Awake () {
		instance = this;
	}
	
	void Start () {
		string lastTimeStr = PlayerPrefs.GetString (LAST_TIME_KEY);
		
		// On the first run no time is stored, so the clock starts now and is saved, and the first
		// reward waits a full period.
		if(lastTimeStr != string.Empty)
		{
			lastTime = DateTime.FromBinary (Convert.ToInt64 (lastTimeStr));
		}
		else
		{
			lastTime = DateTime.Now;
			PlayerPrefs.SetString (LAST_TIME_KEY, lastTime.ToBinary ().ToString ());
		}
		
		UpdateHourNeeded ();
	}
	
	void Update () {
		DateTime now = DateTime.Now;
		DateTime spawnTime = lastTime.AddHours (hourNeeded);
		TimeSpan timeLeft = spawnTime.Subtract (now);
		
		if (timeLeft.TotalHours <= 0) {
			timeText.text = "Claim Free Gold!";
			timeIconScale.enabled = true;
			direction.SetActive(true);
		} else {
			// Hours are shown unpadded, while minutes and seconds are padded to two digits: 1 h 5
			// min 7 s reads 1:05:07.
			timeText.text = string.Empty
				+ timeLeft.Hours + ":"
					+ (timeLeft.Minutes < 10 ? "0" : string.Empty) + timeLeft.Minutes + ":"
						+ (timeLeft.Seconds < 10 ? "0" : string.Empty) + timeLeft.Seconds;
		}
	}
	
	public void PressFixbarTime() {
		DateTime now = DateTime.Now;
		DateTime spawnTime = lastTime.AddHours (hourNeeded);
		TimeSpan timeLeft = spawnTime.Subtract (now);
		
		if (timeLeft.TotalHours <= 0) {
			timeIconScale.enabled = false;
			direction.SetActive(false);
			timeIconScale.transform.localScale = new Vector3(1,1,1);
			int freeCoinAmount = getFreeCoinAmount();
			// The claim time is saved and then read back, so lastTime holds exactly the stored
			// value.
			PlayerPrefs.SetString (LAST_TIME_KEY, now.ToBinary ().ToString ());
			string lastTimeStr = PlayerPrefs.GetString (LAST_TIME_KEY);
			lastTime = DateTime.FromBinary (Convert.ToInt64 (lastTimeStr));
			
			CoinManager.AddCoin(freeCoinAmount);
			
			NGUITools.SetActive(freeCoinDisplay,true);
			freeCoinDisplay.GetComponent<UITweener>().Reset();
			freeCoinDisplay.GetComponent<TweenPosition>().Reset();
			freeCoinDisplay.GetComponent<TweenAlpha>().Reset();
			
			freeCoinDisplay.GetComponent<TweenPosition>().enabled=true;
			freeCoinDisplay.GetComponent<TweenAlpha>().enabled=true;
			freeCoinDisplay.GetComponent<UITweener>().Play(true);
			// Splits the amount into decimal digits for the sprite counter. 1050 gives 1,0,5,0 and
			// uses four sprites, while 350 gives 0,3,5,0 and drops to three sprites showing 3,5,0.
			int coin1 = freeCoinAmount / 1000;
			int coin2 = (freeCoinAmount % 1000) / 100;
			int coin3 = (freeCoinAmount % 100) / 10;
			int coin4 = freeCoinAmount % 10;
			if(coin1>0)
			{
				freeCoinDisplay.transform.Find("1").GetComponent<UISprite>().spriteName = "cointext" + coin1;
				freeCoinDisplay.transform.Find("2").GetComponent<UISprite>().spriteName = "cointext" + coin2;
				freeCoinDisplay.transform.Find("3").GetComponent<UISprite>().spriteName = "cointext" + coin3;
				NGUITools.SetActive(freeCoinDisplay.transform.Find("4").gameObject,true);
				freeCoinDisplay.transform.Find("4").GetComponent<UISprite>().spriteName = "cointext" + coin4;
			}
			else
			{
				freeCoinDisplay.transform.Find("1").GetComponent<UISprite>().spriteName = "cointext" + coin2;
				freeCoinDisplay.transform.Find("2").GetComponent<UISprite>().spriteName = "cointext" + coin3;
				freeCoinDisplay.transform.Find("3").GetComponent<UISprite>().spriteName = "cointext" + coin4;
				NGUITools.SetActive(freeCoinDisplay.transform.Find("4").gameObject,false);
			}
			
			NGUITools.PlaySound(purchaseClip);
		} else {
			NGUITools.SetActive(freeCoinTimeGroup,true);
			freeCoinTimeGroup.GetComponent<UITweener>().Play (true);
			PrepareFreecoinGroup();
		}
	}
	
	public static void UpdateHourNeeded() {
		hourNeeded = PlayerPrefs.GetInt (HOUR_NEED_KEY, 24);
	}
	
	public void BuyFreeCoinTimePack(GameObject go) {
		// The pack number is parsed from the parent object's name, so that parent must be named
		// with an integer.
		int pack = int.Parse(go.transform.parent.name);
		SoomlaManager.BuyCoinTimePack(pack);
	}
	
	/// <summary>
	/// Records ownership first. Packs 1 to 3 then cut the stored wait by 2, 4 or 6 hours and reload
	/// it, while packs 4 to 6 each set a flag that getFreeCoinAmount reads.
	/// </summary>
	public void BoughtCoinTimePack(int pack) {
		PlayerPrefs.SetInt(COUNTDOWN_PACK_KEY_PREFIX+pack,1);
		switch(pack)
		{
		case 1:
			PlayerPrefs.SetInt(HOUR_NEED_KEY,PlayerPrefs.GetInt(HOUR_NEED_KEY,24)-2);
			UpdateHourNeeded();
			break;
		case 2:
			PlayerPrefs.SetInt(HOUR_NEED_KEY,PlayerPrefs.GetInt(HOUR_NEED_KEY,24)-4);
			UpdateHourNeeded();
			break;
		case 3:
			PlayerPrefs.SetInt(HOUR_NEED_KEY,PlayerPrefs.GetInt(HOUR_NEED_KEY,24)-6);
			UpdateHourNeeded();
			break;
		case 4:
			PlayerPrefs.SetInt(BOUGHT_COIN_PACK_1,1);
			break;
		case 5:
			PlayerPrefs.SetInt(BOUGHT_COIN_PACK_2,1);
			break;
		case 6:
			PlayerPrefs.SetInt(BOUGHT_COIN_PACK_3,1);
			break;
		default:
			break;
		}
		PrepareFreecoinGroup();
	}
	
	/// <summary>
	/// The base reward is 100, plus 250, 300 and 400 for each bought pack flag, so owning all three
	/// gives 1050.
	/// </summary>
	private static int getFreeCoinAmount() {
		int amount = 100;
		if(PlayerPrefs.GetInt(BOUGHT_COIN_PACK_1,0)==1) amount+=250;
		if(PlayerPrefs.GetInt(BOUGHT_COIN_PACK_2,0)==1) amount+=300;
		if(PlayerPrefs.GetInt(BOUGHT_COIN_PACK_3,0)==1) amount+=400;
		return amount;
	}
	
	private void PrepareFreecoinGroup()
	{
		// Ownership flags default to 0, so only packs recorded by BoughtCoinTimePack lose their
		// Buy and price objects.
		for(int i = 1; i <= 6; i++)
		{
			if(PlayerPrefs.GetInt(COUNTDOWN_PACK_KEY_PREFIX+i)==1)
			{
				freeCoinTimeGroup.transform.Find("Scroll/"+i).Find("Buy").gameObject.SetActive(false);
				freeCoinTimeGroup.transform.Find("Scroll/"+i).Find("price").gameObject.SetActive(false);
			}
		}
	}
}
