/*
 * Shows one top banner ad and stores whether the player has bought the no-ads option. Start
 * creates and requests the banner unless that flag is set. The banner hides itself as soon as it
 * loads, and ShowAds or HideAds toggle it after that; both return at once when no ads were bought.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour {

	private BannerView bannerView;

	private static string ADMOB_IOS = "YOUR_ADMOB_IOS_BANNER_UNIT_ID";
	private static string ADMOB_ANDROID = "YOUR_ADMOB_ANDROID_BANNER_UNIT_ID";

	/// <summary>
	/// PlayerPrefs key set to 1 once no ads are bought; isNoAds reads a missing key as 0, so only
	/// the value 1 counts as bought.
	/// </summary>
	private static string NO_ADS_KEY = "noAdsKey";

	/// <summary>
	/// Saves the flag first and then calls the main menu singleton, which must already exist or
	/// this call throws.
	/// </summary>
	public static void BoughtNoAds() {
		PlayerPrefs.SetInt (NO_ADS_KEY, 1);
		MainMenu.instance.CheckRemoveNoAds ();
	}

	public static bool isNoAds() {
		if (PlayerPrefs.GetInt (NO_ADS_KEY, 0) == 1) {
			return true;
		}
		else{
			return false;
		}
	}

	void Start()
	{
		if (isNoAds ()) {
			return;
		}

		Debug.Log ("###@@@ New Android Banner View");
		bannerView = new BannerView (ADMOB_ANDROID, AdSize.Banner, AdPosition.Top);

		Debug.Log ("###@@@ Start Ads 4");
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);

		// Register for ad events.
		bannerView.AdLoaded += OnAdLoaded;
		bannerView.AdFailedToLoad += OnAdFailedToLoad;
		bannerView.AdOpened += OnAdOpened;
		bannerView.AdClosing += OnAdClosing;
		bannerView.AdClosed += OnAdClosed;
		bannerView.AdLeftApplication += OnAdLeftApplication;
	}

	public void ShowAds()
	{
		// Start returns before creating bannerView when the flag is set, so this check keeps Show
		// from being called on a null field.
		if (isNoAds ()) {
			return;
		}

		bannerView.Show ();
	}

	public void HideAds()
	{
		if (isNoAds ()) {
			return;
		}
		bannerView.Hide();
	}

	void OnAdLoaded(object sender, System.EventArgs args) {
		// Hides the banner as soon as it loads, so it stays hidden until ShowAds is called after
		// that.
		bannerView.Hide ();
	}

	void OnAdFailedToLoad(object sender, System.EventArgs args) {
	}

	void OnAdOpened(object sender, System.EventArgs args) {
	}

	void OnAdClosing(object sender, System.EventArgs args) {
	}

	void OnAdClosed(object sender, System.EventArgs args) {
	}

	void OnAdLeftApplication(object sender, System.EventArgs args) {
	}
}
