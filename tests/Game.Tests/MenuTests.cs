/*
 * Drives the main menu (scene 1) through Player commands and checks the effect of each control on
 * the UI, PlayerPrefs, coins, the ad banner and the store. Each test begins with Menu, which
 * resets the market, restarts the player and hooks counters onto the store's purchase events. With
 * StoreInventory.marketPays off, every market purchase is started and then cancelled; with it on,
 * the purchase is granted. Most tests finish by asserting that Engine.errors is still zero.
 */
using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using PlayerApp;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Counts the purchase-started and purchase-cancelled events raised while this test runs.
	/// </summary>
	int started, cancelled;
	/// <summary>
	/// Starts true and stays true only if the processing panel was showing at every purchase start.
	/// </summary>
	bool processingSeen = true;

	// A fresh market and player, the menu loaded with that many coins; counts the store's answers.
	void Menu(int coins = 0, string prefsFile = null)
	{
		StoreInventory.ResetMarket();
		Player.Start(1, prefsFile);
		// Cleared after the restart, so the final errors check covers only what happens from here
		// on.
		Engine.errors = 0;
		// The coin pref is written before the half-second wait, so the menu reads it once the
		// scene is up; zero coins leaves the pref untouched.
		if (coins > 0) PlayerPrefs.SetInt(CoinManager.COIN_KEY, coins);
		Player.Run("wait 0.5");
		Assert.Equal(1, Application.loadedLevel);
		StoreEvents.OnMarketPurchaseStarted += item => { started++; processingSeen &= PurchaseStatus.instance.processing.activeSelf; };
		StoreEvents.OnMarketPurchaseCancelled += item => cancelled++;
	}

	static void Click(params string[] paths)
	{
		// Run returns an empty string when the click works; an unknown path returns a message such
		// as "no button X\n", which fails the assertion.
		foreach (string p in paths) Assert.Equal("", Player.Run("click " + p));
	}

	/// <summary>
	/// FindUI returns null for a UI path that isn't active.
	/// </summary>
	static bool Active(string path) { return Player.FindUI(path) != null; }
	static string Label(string path) { return Player.FindUI(path).GetComponent<UILabel>().text; }
	static string Sprite(string path) { return Player.FindUI(path).GetComponent<UISprite>().spriteName; }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	[Fact]
	public void SoundAndTutorialSwitchesSurviveARestart()
	{
		string file = Path.GetTempFileName();
		Menu(0, file);
		// Turning sound off must silence both the listener and the UI sound volume.
		Click("SoundOff", "TutorialOff");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, NGUITools.soundVolume);
		// The volume is set back to one by hand, so the next check proves the restart restores the
		// saved off state from the shared prefs file.
		AudioListener.volume = 1;
		Menu(0, file);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Button_Off1", Sprite("SoundOff/Background"));
		Assert.Equal("Button_On2", Sprite("TutorialOn/Background"));
		Click("SoundOn", "TutorialOn");
		Assert.Equal(1f, NGUITools.soundVolume);
		// Turning both back on stores zero under both keys.
		Assert.Equal(0, Pref("soundKey") + Pref("tutorial"));
		Assert.Equal("Button_On1", Sprite("SoundOn/Background"));
		Assert.Equal(0, Engine.errors);
		File.Delete(file);
	}

	[Fact]
	public void TappingTheButtonFadesToWhiteThenLoadsTheTutorial()
	{
		Menu();
		Player.Run("tap button");
		Player.Run("wait 1");
		float alpha = GameObject.Find("white(Clone)").renderer.material.color.a;
		// One second into the fade, the white overlay should be about half opaque; by 2.1 s the
		// tutorial scene (3) has loaded.
		Assert.InRange(alpha, 0.4f, 0.6f);
		Player.Run("wait 1.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void PlayGameWithTheTutorialOffLoadsTheBattleAtOnce()
	{
		Menu();
		Click("TutorialOff", "ContinueButton");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ShopTabsShowOnePanel()
	{
		Menu();
		Click("SpecialSkillTab");
		Assert.True(Active("Shop/PassiveSkill") && !Active("Shop/ActiveSkill") && !Active("Shop/Extra"));
		Assert.Equal("ShopMenu_Specialskill1", Sprite("SpecialSkillTab/Background"));
		// The chosen tab is moved to y 455 and gets its pressed sprite.
		Assert.Equal(455f, Player.FindUI("SpecialSkillTab").transform.localPosition.y);
		Click("ExtraTab");
		Assert.True(Active("Shop/Extra") && !Active("Shop/PassiveSkill"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void InspectingAnActiveSkillShowsItsDetailsAndTheBanner()
	{
		Menu();
		var ads = UnityEngine.Object.FindObjectOfType<AdsManager>();
		// Reads the private bannerView field by reflection, because the banner should only show
		// once a skill is inspected.
		var banner = (BannerView)typeof(AdsManager).GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ads);
		Assert.False(banner.isShown);
		Click("Skill5");
		Assert.Equal("Heal", Label("Shop/ActiveSkill/Head"));
		Assert.Equal("500", Label("Shop/ActiveSkill/Price/price"));
		Assert.Equal("Button_unlock1", Sprite("Shop/ActiveSkill/Price/Button/Background"));
		Assert.True(banner.isShown);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void BuyingAnActiveSkillSpendsCoinsAndUnlocksIt()
	{
		Menu(5000);
		Click("Skill5", "Shop/ActiveSkill/Price/Button");
		Assert.Equal(1, Pref(ShopManager.HEAL_LEVEL));
		Assert.Equal(4500, CoinManager.GetAllCoin());
		Assert.Equal("4,500", Label("FixBarCoinWallet"));
		// After buying level 1, the price label switches to the level 2 price of 3000.
		Assert.Equal("3000", Label("Shop/ActiveSkill/Price/price"));
		Assert.False(Active("Shop/ActiveSkill/Skills/Skill5/lock"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TooFewCoinsOpensBuyMoreCoinsAndSpendsNothing()
	{
		Menu(100);
		// The Heal skill costs 500, so 100 coins are not enough.
		Click("Skill5", "Shop/ActiveSkill/Price/Button");
		Assert.True(Active("MainMenu/MoreCoinGroup"));
		Assert.Equal(100, CoinManager.GetAllCoin());
		Assert.Equal(0, Pref(ShopManager.HEAL_LEVEL));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void APassiveSkillIsBoughtEquippedAndUnequipped()
	{
		Menu(10000);
		Click("SpecialSkillTab", "PassiveSkill/Scroll/2/Buy");
		Assert.Equal(1, Pref("passive2"));
		Assert.Equal(5000, CoinManager.GetAllCoin());
		// Pressing Buy on a skill that is already owned equips it into the first free slot, and a
		// third press unequips it.
		Click("PassiveSkill/Scroll/2/Buy");
		Assert.Equal(2, Pref("slot1"));
		Assert.Equal("passive2", Sprite("PassiveSkill/Slots/1/icon"));
		Assert.Equal("Button_Unequip1", Sprite("PassiveSkill/Scroll/2/Buy/Background"));
		Click("PassiveSkill/Scroll/2/Buy");
		Assert.Equal(0, Pref("slot1"));
		Assert.False(Active("PassiveSkill/Slots/1/icon"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheTowerSkipIsBoughtWithCoins()
	{
		Menu(20000);
		Click("ExtraTab", "Shop/Extra/Scroll/2/Buy");
		Assert.Equal(1, Pref(ShopManager.SKIP_TOWER3_KEY));
		Assert.Equal(10000, CoinManager.GetAllCoin());
		// Buying the skip with coins hides its Buy button, and 20000 drops to 10000.
		Assert.False(Active("Shop/Extra/Scroll/2/Buy"));
		Assert.Equal(0, Engine.errors);
	}

	// Every store item: slots, Forever Sharp Eye, double coins, hearts, coin packs, no ads, Dark Crusher, Dark Merlin, wait packs.
	static readonly string[] storeClicks = {
		"SpecialSkillTab", "PassiveSkill/Slots/3/lock", "PassiveSkill/Scroll/1/Buy", "ExtraTab",
		"Shop/Extra/Scroll/1/Buy", "Shop/Extra/Scroll/3/Buy", "Shop/Extra/Scroll/4/Buy", "Shop/Extra/Scroll/5/Buy",
		"Shop/Extra/Scroll/6/Buy", "Shop/Extra/Scroll/7/Buy", "Shop/Extra/Scroll/8/Buy", "MoreCoin",
		"MoreCoinGroup/1/Buy", "MoreCoinGroup/2/Buy", "MoreCoinGroup/3/Buy", "MoreCoinGroup/4/Buy", "MoreCoinGroup/5/Buy",
		"NoAds", "BackHero", "UnlockHeroButton", "BackMage", "BackMage", "BackMage", "UnlockMageButton" };

	static void BuyWaitPacks()
	{
		Click("FixbarTime");
		for (int i = 1; i <= 6; i++) Click("FreeCoinTimeGroup/Scroll/" + i + "/Buy");
	}

	[Fact]
	public void StorePurchasesStartAndAreCancelledUnpaid()
	{
		Menu(50);
		Click(storeClicks);
		BuyWaitPacks();
		// 23 is the 17 purchase buttons in storeClicks plus the 6 wait packs; the tab, MoreCoin
		// and Back entries start no purchase.
		Assert.Equal(23, started);
		Assert.Equal(23, cancelled);
		Assert.True(processingSeen);
		Assert.False(Active("PurchaseStatus/Processing") || Active("PurchaseStatus/Success"));
		Assert.Equal(50, CoinManager.GetAllCoin());
		// The heart pref is read with a default of 2, the same starting count that the paying test
		// adds to.
		Assert.Equal(2, PlayerPrefs.GetInt(ShopManager.HEART_KEY, 2));
		Assert.Equal(2, Pref(ShopManager.SLOT_COUNT));
		Assert.Equal(0, Pref("passive1") + Pref(ShopManager.DOUBLE_COIN_KEY) + Pref("noAdsKey") + Pref("heroUnlocked5") + Pref("mageUnlocked4"));
		Assert.Equal(0, Pref("countdownPackage1") + Pref(TimeFreeCoin.HOUR_NEED_KEY));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void APayingStoreGrantsEachItemAsTheHandlersSay()
	{
		Menu(50);
		StoreInventory.marketPays = true;
		Click(storeClicks);
		Assert.Equal(3, Pref(ShopManager.SLOT_COUNT));
		Assert.Equal(1, Pref("passive1"));
		Assert.Equal(1, Pref(ShopManager.DOUBLE_COIN_KEY));
		Assert.False(Active("Shop/Extra/Scroll/1/Buy"));
		// 2 starting hearts plus the six heart packs gives 982.
		Assert.Equal(2 + 5 + 25 + 50 + 150 + 250 + 500, Pref(ShopManager.HEART_KEY));
		// 50 starting coins plus the five coin packs gives 3360050.
		Assert.Equal(50 + 30000 + 80000 + 350000 + 900000 + 2000000, CoinManager.GetAllCoin());
		Assert.Equal(1, Pref("noAdsKey"));
		Assert.False(Active("MainMenu/NoAds"));
		Assert.Equal(1, Pref("heroUnlocked5"));
		Assert.Equal(1, Pref("mageUnlocked4"));
		Assert.Equal(5, GameManager.HeroNum);
		Assert.Equal(4, GameManager.MageNum);
		// The success banner shows after a paid purchase and is gone 2.1 s later.
		Assert.True(Active("PurchaseStatus/Success"));
		Player.Run("wait 2.1");
		Assert.False(Active("PurchaseStatus/Success"));
		Assert.Equal(0, cancelled);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void PaidWaitPacksCutTheWaitAndRaiseThePayout()
	{
		Menu();
		StoreInventory.marketPays = true;
		BuyWaitPacks();
		// The three time packs cut the 24-hour wait by 2, 4 and 6 hours, leaving 12.
		Assert.Equal(24 - 2 - 4 - 6, Pref(TimeFreeCoin.HOUR_NEED_KEY));
		// The other three packs each set their own bought flag to 1, giving a sum of 3.
		Assert.Equal(3, Pref(TimeFreeCoin.BOUGHT_COIN_PACK_1) + Pref(TimeFreeCoin.BOUGHT_COIN_PACK_2) + Pref(TimeFreeCoin.BOUGHT_COIN_PACK_3));
		Assert.False(Active("FreeCoinTimeGroup/Scroll/6/Buy") || Active("FreeCoinTimeGroup/Scroll/6/price"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void CharacterSelectBrowsesAndDescribes()
	{
		Menu();
		Click("NextHero");
		Assert.Equal("3000", Label("CoinHeroLabel"));
		Assert.True(Active("LockHeroSprite"));
		Click("ShowHeroDescription");
		Assert.Equal("Matty", Label("CharacterDescription/Head/HeadLabel"));
		Click("BackHero", "BackHero");
		// Two steps back from the first hero reach hero 5, which is priced in money rather than
		// coins, so no coin sprite shows.
		Assert.Equal("4.99$", Label("CoinHeroLabel"));
		Assert.False(Active("CoinHeroSprite"));
		Assert.StartsWith("Hero5_", Sprite("HeroSprite"));
		Click("BackMage", "ShowMageDescription");
		Assert.Equal("Annika", Label("CharacterDescription/Head/HeadLabel"));
		Assert.Equal("15000", Label("CoinMageLabel"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void UnlockingBothCharactersLetsTheGameContinueWithThem()
	{
		Menu(5000);
		Click("NextHero", "NextMage");
		// Continue is disabled while the selected hero or mage is locked.
		Assert.False(Player.FindUI("ContinueButton").GetComponent<UIImageButton>().isEnabled);
		Click("UnlockHeroButton");
		Assert.Equal(1, Pref("heroUnlocked1"));
		// The hero unlock costs 3000, leaving 2000, which is too little for the mage, so the
		// buy-more-coins group opens instead.
		Assert.Equal(2000, CoinManager.GetAllCoin());
		Click("UnlockMageButton");
		Assert.True(Active("MainMenu/MoreCoinGroup"));
		Assert.Equal(0, Pref("mageUnlocked1"));
		Click("ContinueButton");
		// Continue doesn't leave the menu while the mage stays locked; stepping back to mage 0
		// then lets it load scene 3.
		Assert.Equal(1, Application.loadedLevel);
		Click("BackMage");
		Assert.Equal(1, GameManager.HeroNum);
		Assert.Equal(0, GameManager.MageNum);
		Assert.Equal(1, Pref(CharacterSelect.HERO_SELECTED_KEY));
		Click("ContinueButton");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void FreeCoinsCountDownAndAreClaimedWhenDue()
	{
		Menu(7);
		// A fresh timer shows 22 or 23 hours left as hh:mm:ss.
		Assert.Matches(@"^2[23]:\d\d:\d\d$", Label("FixbarTime/Time"));
		Click("FixbarTime");
		Assert.True(Active("FreeCoinTimeGroup"));
		Assert.Equal(7, CoinManager.GetAllCoin());
		// The last claim is moved 25 hours into the past, and the scene is reloaded so the timer
		// reads the new value.
		PlayerPrefs.SetString(TimeFreeCoin.LAST_TIME_KEY, DateTime.Now.AddHours(-25).ToBinary().ToString());
		Player.Run("wait 0.1");
		Application.LoadLevel(1);
		Player.Run("wait 0.1");
		Assert.Equal("Claim Free Gold!", Label("FixbarTime/Time"));
		Click("FixbarTime");
		// Claiming adds 100 to the 7 coins and restarts the countdown.
		Assert.Equal(107, CoinManager.GetAllCoin());
		Assert.Equal("cointext1", Sprite("FreeCoinDisplay/1"));
		Assert.False(Active("FreeCoinDisplay/4"));
		Assert.Matches(@"^2[23]:\d\d:\d\d$", Label("FixbarTime/Time"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void RestorePurchasesRedeliversOnlyWhatWasPaid()
	{
		Menu();
		Click("RestorePurchase");
		Assert.Equal(0, Pref("noAdsKey"));
		StoreInventory.marketPays = true;
		Click("NoAds");
		// Clearing the pref after a paid purchase shows that restoring brings back only what the
		// market recorded as paid; the earlier restore, before any payment, set nothing.
		PlayerPrefs.SetInt("noAdsKey", 0);
		Click("RestorePurchase");
		Assert.Equal(1, Pref("noAdsKey"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void LinksLeaderboardWalletAndBestStats()
	{
		StoreInventory.ResetMarket();
		Player.Start(1, null);
		Engine.errors = 0;
		PlayerPrefs.SetInt(CoinManager.COIN_KEY, 1234567);
		PlayerPrefs.SetInt(UserStatistics.COMBO_STAT_KEY, 89);
		Player.Run("wait 0.5");
		Assert.Equal("1,234,567", Label("FixBarCoinWallet"));
		Assert.Equal("89", Label("UserStatistics/Combo"));
		Assert.Equal("0", Label("UserStatistics/Tower"));
		// Read before the clicks, so the check is relative to any earlier showings.
		int shown = Social.leaderboardShown;
		Click("LikeUs", "Leaderboard");
		Assert.Equal("fb://profile/100000000000000", Application.lastURL);
		Assert.Equal(shown + 1, Social.leaderboardShown);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheClickMeButtonDispatchesClickWithHello()
	{
		Menu();
		var log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured and restored in finally, so a failed click can't leave the
		// console redirected.
		Console.SetOut(log);
		try { Click("ClickMe"); }
		finally { Console.SetOut(console); }
		Assert.Equal("click hello\n", log.ToString());
		// The wallet label has no button, and Run reports this as text instead of throwing.
		Assert.Equal("no button FixBarCoinWallet\n", Player.Run("click FixBarCoinWallet"));
		Assert.Equal(0, Engine.errors);
	}

	// Rules the jobs rest on.

	[Fact]
	public void AnActiveSkillCostsThePriceOfItsLevelUpToLevelSix()
	{
		Menu(1000000);
		Click("Skill1");
		for (int lv = 1; lv <= 5; lv++) Click("Shop/ActiveSkill/Price/Button");
		Assert.Equal(6, Pref(ShopManager.LIGHTNING_LEVEL));
		// Levels 1 to 5 cost 3000, 9500, 25000, 55000 and 70000, leaving 837500, and level 6 hides
		// the Buy button and fills the bar.
		Assert.Equal(1000000 - 3000 - 9500 - 25000 - 55000 - 70000, CoinManager.GetAllCoin());
		Assert.False(Active("Shop/ActiveSkill/Price/Button"));
		Assert.Equal(1f, Player.FindUI("Shop/ActiveSkill/Bar").GetComponent<UISprite>().fillAmount);
		Click("Skill8", "Shop/ActiveSkill/Price/Button");
		// Skill 8 stops after a single level.
		Assert.Equal(1, Pref(ShopManager.VAST_LEVEL));
		Assert.False(Active("Shop/ActiveSkill/Price/Button"));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void ABoughtSkillNeedsAFreeSlotAndSlotsStopAtFour()
	{
		Menu(30000);
		Click("SpecialSkillTab");
		foreach (int n in new[] { 6, 7, 8 }) Click("PassiveSkill/Scroll/" + n + "/Buy", "PassiveSkill/Scroll/" + n + "/Buy");
		Assert.Equal(6, Pref("slot1"));
		Assert.Equal(7, Pref("slot2"));
		// The third pick finds no free slot among the two the player owns, so slot3 stays 0.
		Assert.Equal(0, Pref("slot3"));
		StoreInventory.marketPays = true;
		// With the market paying, slot 3 is bought, skill 8 is equipped into it, and slot 4 is
		// bought.
		Click("PassiveSkill/Slots/3/lock", "PassiveSkill/Scroll/8/Buy", "PassiveSkill/Slots/4/lock");
		Assert.Equal(8, Pref("slot3"));
		Assert.Equal(4, Pref(ShopManager.SLOT_COUNT));
		Assert.False(Active("PassiveSkill/Slots/4/lock"));
		// Asking for a fifth slot directly starts no purchase: started stays at the 2 made by the
		// slot clicks.
		UnityEngine.Object.FindObjectOfType<ShopManager>().BuySlot();
		Assert.Equal(2, started);
		Assert.Equal(0, Engine.errors);
	}
}
