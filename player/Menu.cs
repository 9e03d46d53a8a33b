// Scene 1, the main menu, built as the scripts look it up.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static partial void RegisterMenuResources()
		{
			Prefab("Prefab/white", null, typeof(MeshRenderer));
		}

		/// <summary>
		/// Builds the input and camera, the play button and the purchase and stats panels, then
		/// MainMenu with its buttons. The shop, character select and free-coin parts come last
		/// because they hook into the MainMenu and AdsManager made first.
		/// </summary>
		static void Menu()
		{
			Obj("InputManager", null, typeof(InputManager));
			Obj("Main Camera", null, typeof(Camera), typeof(AudioListener)).transform.position = new Vector3(0, 0, -10);
			// A BoxCollider makes the play button the target of Player's tap command.
			Tappable(Obj("button", null, typeof(PlayButton)));
			Obj("FixBarCoinWallet", null, typeof(UILabel));
			// global::Button is the component type; the unqualified Button used elsewhere here is
			// the helper that adds a UIButtonMessage.
			Obj("ClickMe", null, typeof(global::Button), typeof(ClickListener));

			GameObject purchase = Obj("PurchaseStatus");
			PurchaseStatus status = purchase.AddComponent<PurchaseStatus>();
			// Both status sprites are children of PurchaseStatus, named after their sprite, and
			// they start hidden.
			status.processing = MenuHidden(MenuSprite(purchase, "Processing"));
			status.success = MenuHidden(MenuSprite(purchase, "Success"));

			GameObject stats = Obj("UserStatistics");
			UserStatistics user = stats.AddComponent<UserStatistics>();
			// Each label is a new child (Tower, Score, Combo) under UserStatistics.
			user.towerText = MenuWidget<UILabel>(stats, "Tower");
			user.scoreText = MenuWidget<UILabel>(stats, "Score");
			user.comboText = MenuWidget<UILabel>(stats, "Combo");

			// Kept so that the shop can receive it as admob.
			AdsManager ads = Obj("AdsManager").AddComponent<AdsManager>();

			// MainMenu: settings, links, the coin packs and the shop tabs (the tabs are built with the shop).
			GameObject menu = Obj("MainMenu");
			MainMenu main = menu.AddComponent<MainMenu>();
			// The field gets the Background sprite under the button, not the button itself: Button
			// returns the child it was given, and MenuWidget adds a Background child to that.
			main.soundOnButton = MenuWidget<UISprite>(Button(Child(menu, "SoundOn"), main, "SoundOn"), "Background");
			main.soundOffButton = MenuWidget<UISprite>(Button(Child(menu, "SoundOff"), main, "SoundOff"), "Background");
			main.tutorialOnButton = MenuWidget<UISprite>(Button(Child(menu, "TutorialOn"), main, "TutorialOn"), "Background");
			main.tutorialOffButton = MenuWidget<UISprite>(Button(Child(menu, "TutorialOff"), main, "TutorialOff"), "Background");
			Button(Child(menu, "LikeUs"), main, "LikeUs");
			// noAdsButton holds the button object itself, unlike the toggle fields above.
			main.noAdsButton = Button(Child(menu, "NoAds"), main, "NoAds");
			Button(Child(menu, "RestorePurchase"), main, "RestorePurchase");
			Button(Child(menu, "Leaderboard"), main, "ShowLeaderboard");
			Button(Child(menu, "MoreCoin"), main, "OpenBuyMoreCoin");
			main.friendsButton = Child(menu, "Friends");
			main.loading = MenuHidden(MenuSprite(menu, "Loading"));
			main.moreCoinGroup = MenuHidden(Child(menu, "MoreCoinGroup"));
			main.moreCoinGroup.AddComponent<TweenScale>();
			// Five packs at paths 1/Buy to 5/Buy; Child makes each numbered group and its Buy
			// child. All five send the same DoBuyCoin.
			for (int i = 1; i <= 5; i++)
				Button(Child(main.moreCoinGroup, i + "/Buy"), main, "DoBuyCoin");

			MenuShop(main, ads);
			MenuCharacters(main);
			MenuFreeCoin();
		}

		static void MenuShop(MainMenu main, AdsManager ads)
		{
			GameObject shopGo = Obj("Shop");
			ShopManager shop = shopGo.AddComponent<ShopManager>();
			shop.admob = ads;
			// The three tabs send MagicSkill, SpecialSkill and Extra to MainMenu, which keeps
			// their Background sprites.
			main.magicSkillButton = MenuWidget<UISprite>(Button(Child(shopGo, "Tabs/MagicSkillTab"), main, "MagicSkill"), "Background");
			main.specialSkillButton = MenuWidget<UISprite>(Button(Child(shopGo, "Tabs/SpecialSkillTab"), main, "SpecialSkill"), "Background");
			main.extraButton = MenuWidget<UISprite>(Button(Child(shopGo, "Tabs/ExtraTab"), main, "Extra"), "Background");

			// Active skills 1..12; skills 4..12 start locked (lockImage and skillImage from skill 4 on).
			main.shopActiveSkill = Child(shopGo, "ActiveSkill");
			// Nine slots serve skills 4 to 12. Skill i sits at index i - 4, so skill 4 is at 0 and
			// skill 12 at 8.
			shop.lockImage = new GameObject[9];
			shop.skillImage = new UISprite[9];
			for (int i = 1; i <= 12; i++)
			{
				GameObject skill = Button(Child(main.shopActiveSkill, "Skills/Skill" + i), shop, "BuyActiveSkill" + i);
				UISprite image = skill.AddComponent<UISprite>();
				// Skills 1 to 3 keep only a button and an uncoloured sprite; from skill 4 on each
				// is greyed and gets a lock sprite child.
				if (i < 4) continue;
				image.color = Color.gray;
				shop.skillImage[i - 4] = image;
				shop.lockImage[i - 4] = MenuSprite(skill, "lock");
			}
			shop.activeSkillHead = MenuWidget<UILabel>(main.shopActiveSkill, "Head");
			shop.activeSkillDescription = MenuWidget<UILabel>(main.shopActiveSkill, "Description");
			shop.activeSkillUpgradeDescription = MenuWidget<UILabel>(main.shopActiveSkill, "UpgradeDescription");
			shop.activeSkillMissionDescription = MenuWidget<UILabel>(main.shopActiveSkill, "MissionDescription");
			shop.activeSkillBar = MenuWidget<UISprite>(main.shopActiveSkill, "Bar");
			shop.activeSkillPrice = MenuWidget<UILabel>(main.shopActiveSkill, "Price/price");
			// This creates the price coin sprite only; no field keeps it.
			MenuWidget<UISprite>(main.shopActiveSkill, "Price/Coin");
			shop.activeSkillBuy = MenuWidget<UIImageButton>(main.shopActiveSkill, "Price/Button");
			// The buy button is the UIImageButton object under Price, and it sends
			// DoBuyActiveSkill to the shop.
			Button(shop.activeSkillBuy.gameObject, shop, "DoBuyActiveSkill");
			MenuWidget<UISprite>(shop.activeSkillBuy.gameObject, "Background");

			// Passive skills "1".."17" (1 is sold by the store) and the four slots (3 and 4 locked until bought).
			main.shopPassiveSkill = MenuHidden(Child(shopGo, "PassiveSkill"));
			shop.passiveSkillScroll = Child(main.shopPassiveSkill, "Scroll");
			// One price per passive skill, read as passivePrices[i - 1]. Entry 0 belongs to skill
			// 1, which shows 2.99$ instead, so that 0 is never shown.
			int[] passivePrices = { 0, 5000, 5000, 8000, 10000, 3000, 3000, 3000, 3000, 3000, 3000, 3000, 3000, 3000, 3000, 3000, 3000 };
			for (int i = 1; i <= 17; i++)
			{
				MenuWidget<UISprite>(shop.passiveSkillScroll, i + "/icon").spriteName = "passive" + i;
				// Each entry is a group named i under Scroll, holding icon passive i, a Buy button
				// that sends PressPassiveSkill, and a price label; skill 4, for example, shows
				// 8000.
				MenuEntry(shop.passiveSkillScroll, i, shop, "PressPassiveSkill", i == 1 ? "2.99$" : "" + passivePrices[i - 1]);
			}
			shop.slots = new GameObject[4];
			for (int i = 1; i <= 4; i++)
			{
				shop.slots[i - 1] = Child(main.shopPassiveSkill, "Slots/" + i);
				MenuWidget<UISprite>(shop.slots[i - 1], "icon");
				// Slots 3 and 4 get a lock sprite that is itself the BuySlot button; slots 1 and 2
				// get none.
				if (i > 2) Button(MenuSprite(shop.slots[i - 1], "lock"), shop, "BuySlot");
			}

			// Extras "1".."8": 1 double coins (store), 2 the tower skip (coins), 3..8 heart packs 1..6 (store).
			main.shopExtra = MenuHidden(Child(shopGo, "Extra"));
			shop.extraScroll = Child(main.shopExtra, "Scroll");
			// Eight prices in extra order, read as extraPrices[i - 1], so extra 2 shows 10000.
			string[] extraPrices = { "4.99$", "10000", "1.99$", "4.99$", "7.99$", "19.99$", "29.99$", "49.99$" };
			for (int i = 1; i <= 8; i++)
			{
				MenuEntry(shop.extraScroll, i, shop, "PressExtra", extraPrices[i - 1]);
				MenuWidget<UISprite>(shop.extraScroll, i + "/coin");
			}
		}

		static void MenuCharacters(MainMenu main)
		{
			GameObject go = Obj("CharacterSelect");
			CharacterSelect select = go.AddComponent<CharacterSelect>();
			// Each handler name is also the child's name, so the NextHero child sends NextHero.
			foreach (string handler in new[] { "NextHero", "BackHero", "NextMage", "BackMage" })
				Button(Child(go, handler), select, handler);
			MenuWidget<UISprite>(Button(Child(go, "ShowHeroDescription"), select, "ShowHeroDescription"), "HeroSprite");
			MenuWidget<UISprite>(Button(Child(go, "ShowMageDescription"), select, "ShowMageDescription"), "MageSprite");
			foreach (string sprite in new[] { "LockHeroSprite", "LockMageSprite", "CoinHeroSprite", "CoinMageSprite" })
				MenuWidget<UISprite>(go, sprite);
			MenuWidget<UILabel>(go, "CoinHeroLabel");
			MenuWidget<UILabel>(go, "CoinMageLabel");
			// The unlock buttons are UIButton children, and their objects also get a
			// UIButtonMessage.
			Button(MenuWidget<UIButton>(go, "UnlockHeroButton").gameObject, select, "UnlockHero");
			Button(MenuWidget<UIButton>(go, "UnlockMageButton").gameObject, select, "UnlockMage");
			UIImageButton next = MenuWidget<UIImageButton>(go, "ContinueButton");
			next.normalSprite = "Button_Continue1";
			next.disabledSprite = "Button_Continue2";
			Button(next.gameObject, main, "PlayGame");
			// The Background sprite starts on normalSprite, Button_Continue1.
			MenuWidget<UISprite>(next.gameObject, "Background").spriteName = next.normalSprite;

			// The description panel is a root object of its own, not placed under CharacterSelect,
			// and it starts hidden.
			select.CharacterDescription = MenuHidden(Obj("CharacterDescription", null, typeof(TweenScale)));
			MenuWidget<UILabel>(select.CharacterDescription, "Description");
			MenuWidget<UILabel>(select.CharacterDescription, "Head/HeadLabel");
		}

		static void MenuFreeCoin()
		{
			GameObject go = Obj("TimeFreeCoin");
			TimeFreeCoin free = go.AddComponent<TimeFreeCoin>();
			// The time bar is a button that sends PressFixbarTime; its Time label, Icon tween and
			// hidden Direction sprite are its children.
			GameObject bar = Button(Child(go, "FixbarTime"), free, "PressFixbarTime");
			free.timeText = MenuWidget<UILabel>(bar, "Time");
			free.timeIconScale = MenuWidget<TweenScale>(bar, "Icon");
			free.direction = MenuHidden(MenuSprite(bar, "Direction"));

			free.freeCoinTimeGroup = MenuHidden(Child(go, "FreeCoinTimeGroup"));
			free.freeCoinTimeGroup.AddComponent<TweenScale>();
			GameObject scroll = Child(free.freeCoinTimeGroup, "Scroll");
			// Six time packs, read as prices[i - 1].
			string[] prices = { "1.99$", "2.99$", "4.99$", "1.99$", "2.99$", "4.99$" };
			for (int i = 1; i <= 6; i++)
				MenuEntry(scroll, i, free, "BuyFreeCoinTimePack", prices[i - 1]);

			free.freeCoinDisplay = MenuHidden(Child(go, "FreeCoinDisplay"));
			free.freeCoinDisplay.AddComponent<TweenPosition>();
			free.freeCoinDisplay.AddComponent<TweenAlpha>();
			// Four sprites named "1" to "4" sit under the display.
			for (int i = 1; i <= 4; i++)
				MenuWidget<UISprite>(free.freeCoinDisplay, "" + i);
		}

		/// <summary>A shop entry named by its number: a "Buy" button (with its "Background") and a "price" label.</summary>
		static void MenuEntry(GameObject scroll, int number, Component target, string handler, string price)
		{
			// The number in the path makes one group per entry, so entry 3 gets 3/Buy and 3/price
			// under scroll. The Buy button sends handler to target.
			GameObject buy = Button(MenuWidget<UIImageButton>(scroll, number + "/Buy").gameObject, target, handler);
			MenuWidget<UISprite>(buy, "Background");
			MenuWidget<UILabel>(scroll, number + "/price").text = price;
		}

		/// <summary>A component of type T on the child at path (made where missing).</summary>
		static T MenuWidget<T>(GameObject parent, string path) where T : Component
		{
			// T is added to whatever Child returns, whether that is an existing child or a new
			// one.
			return Child(parent, path).AddComponent<T>();
		}

		/// <summary>A child at path showing a sprite of its own name.</summary>
		static GameObject MenuSprite(GameObject parent, string path)
		{
			// The sprite name is the object's name, which is the last part of path, so
			// "Slots/1/lock" shows "lock".
			UISprite s = MenuWidget<UISprite>(parent, path);
			s.spriteName = s.gameObject.name;
			return s.gameObject;
		}

		static GameObject MenuHidden(GameObject go)
		{
			// Returns the object so that a call can wrap a builder and be assigned in one line.
			go.SetActive(false);
			return go;
		}
	}
}
