/*
 * Connects the game to the Soomla store. Static Buy methods turn a pack or slot number into a
 * store item id and ask StoreInventory to buy it. The store's events come back to handlers on this
 * component, which report to PurchaseStatus and hand the goods to the part of the game that owns
 * them. The store is initialized only once per process through a static flag, while the component
 * itself survives scene loads. A pack number passed on the way out matches the number given to the
 * granting method on the way back.
 */
using UnityEngine;
using Soomla.Store;

public class SoomlaManager : MonoBehaviour {

	/// <summary>
	/// Static, so it stays true across scene loads and new instances of this component; it is set
	/// before Initialize is tried, so a failed initialization is not attempted again.
	/// </summary>
	public static bool hasInitSoomla = false;

	/// <summary>
	/// Played through NGUITools after each successful market purchase.
	/// </summary>
	public AudioClip purchaseClip;
	// Use this for initialization
	void Start () {

		// Keeps this object alive across scene loads, so the store events below keep a live
		// handler after the scene changes.
		DontDestroyOnLoad(this);
		if (!hasInitSoomla) {
			hasInitSoomla = true;
			Debug.Log("Start Soomla Manager");
			try
			{
				// Only SystemException and its subclasses are caught and logged; the event
				// subscriptions below run whether or not initialization succeeded.
				SoomlaStore.Initialize(new SoomlaAssets());
			}
			catch(System.SystemException e){   
				Debug.Log("Error when Initialising Soomla : "+e.Message);
			}
		}
		// These handlers are attached on every Start, including instances started after the first
		// one, unlike the one-time Initialize call above.
		StoreEvents.OnBillingNotSupported += OnBillingNotSupported;
		StoreEvents.OnBillingSupported += OnBillingSupported;
		StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		Debug.Log("End Start Soomla Manager");
	}

	/// <summary>
	/// Asks the store to restore earlier transactions; nothing here waits for or checks the result.
	/// </summary>
	public static void RestorePurchase(){
		SoomlaStore.RestoreTransactions();
	}

	public static void BuyForeverSharpEye(){
		Debug.Log("###@@@ Buy Forever Sharp Eye");
		StoreInventory.BuyItem("forever_sharp_eye");
	}
	
	public static void BuyX2Coin(){
		Debug.Log("###@@@ Buy X2 Coin");
		StoreInventory.BuyItem("x2_coin");
	}
	
	/// <summary>
	/// Only slots 3 and 4 are sold; any other number is logged and then ignored.
	/// </summary>
	public static void BuySlot(int slot){
		Debug.Log("###@@@ Buy Slot "+slot);
		if(slot == 3){
			StoreInventory.BuyItem("slot_3");
		}else if(slot == 4){
			StoreInventory.BuyItem("slot_4");
		}
	}

	/// <summary>
	/// Pack numbers 1 to 6 pick heart items of rising size, e.g. 3 buys heart_50; any other number
	/// buys nothing. OnMarketPurchase passes the same number back to BoughtHeartPack.
	/// </summary>
	public static void BuyHeartPack(int pack){
		switch(pack){
		case 1:
			StoreInventory.BuyItem ("heart_5");
			break;
		case 2:
			StoreInventory.BuyItem ("heart_25");
			break;
		case 3:
			StoreInventory.BuyItem ("heart_50");
			break;
		case 4:
			StoreInventory.BuyItem ("heart_150");
			break;
		case 5:
			StoreInventory.BuyItem ("heart_250");
			break;
		case 6:
			StoreInventory.BuyItem ("heart_500");
			break;
		}
	}

	/// <summary>
	/// Pack numbers 1 to 5 map to coin items, e.g. 2 buys coin_50000; other numbers are logged and
	/// ignored. OnMarketPurchase passes the same number back to MainMenu.
	/// </summary>
	public static void BuyCoinPack(int pack){
		Debug.Log(pack);
		switch(pack){
		case 1:
			StoreInventory.BuyItem ("coin_20000");
			break;
		case 2:
			StoreInventory.BuyItem ("coin_50000");
			break;
		case 3:
			StoreInventory.BuyItem ("coin_250000");
			break;
		case 4:
			StoreInventory.BuyItem ("coin_700000");
			break;
		case 5:
			StoreInventory.BuyItem ("coin_1200000");
			break;
		}
	}

	public static void BuyNoAds(){
		Debug.Log("###@@@ Buy No Ads");
		StoreInventory.BuyItem("no_ads");
	}

	public static void BuyDarkCrusher(){
		Debug.Log("###@@@ Buy Dark Crusher");
		StoreInventory.BuyItem("darkcrusher");
	}
	
	public static void BuyDarkMerlin(){
		StoreInventory.BuyItem("darkmerlin");
	}

	/// <summary>
	/// Packs 1 to 3 are the wait_*_hour items and 4 to 6 the wait_*_coin items; OnMarketPurchase
	/// returns the same number to TimeFreeCoin.
	/// </summary>
	public static void BuyCoinTimePack(int pack){
		switch(pack){
		case 1:
			StoreInventory.BuyItem ("wait_2_hour");
			break;
		case 2:
			StoreInventory.BuyItem ("wait_4_hour");
			break;
		case 3:
			StoreInventory.BuyItem ("wait_6_hour");
			break;
		case 4:
			StoreInventory.BuyItem ("wait_50_coin");
			break;
		case 5:
			StoreInventory.BuyItem ("wait_100_coin");
			break;
		case 6:
			StoreInventory.BuyItem ("wait_200_coin");
			break;
		}
	}

	public void OnBillingNotSupported()
	{
		Debug.LogError("###@@@ Soomla OnBillingNotSupported");
	}
	
	public void OnBillingSupported()
	{
		Debug.Log("###@@@ Soomla OnBillingSupported");
	}
	
	/// <summary>
	/// PurchaseStatus is told the purchase ended without success before the item name is logged.
	/// </summary>
	public void OnMarketPurchaseCancelled(PurchasableVirtualItem item)
	{
		PurchaseStatus.instance.PurchaseCanceled();
		Debug.Log("###@@@ Soomla Purchase Cancelled "+item.Name);
	}
	
	/// <summary>
	/// Runs in a fixed order: status update, analytics event, sound, then the grant chosen by
	/// comparing the item id against each SoomlaAssets entry in turn. An id that matches none of
	/// them still gets the status, analytics and sound, but nothing is granted.
	/// </summary>
	public void OnMarketPurchase(PurchasableVirtualItem item, string s, string s2)
	{

		PurchaseStatus.instance.PurchaseSuccess();

		// The market price is sent in whole cents after rounding, e.g. a price of 0.99 becomes 99.
		GA.API.Business.NewEvent("BuyItem:"+item.Name, "USD", (int)System.Math.Round((item.PurchaseType as PurchaseWithMarket).MarketItem.Price * 100d));

		Debug.Log("###@@@ Soomla Purchase Success : "+item.Name+", "+item.ItemId +" | string = "+s+ " | "+s2);

		NGUITools.PlaySound(purchaseClip);
		
		if( item.ItemId == SoomlaAssets.FOREVER_SHARP_EYE.ItemId){
			Debug.Log("###@@@ Bought Forever Sharp Eye");
			ShopManager.instance.BoughtForeverSharpEye();
		}else if( item.ItemId == SoomlaAssets.X2_COIN.ItemId){
			Debug.Log("###@@@ Bought X2 Coin");
			ShopManager.instance.BoughtX2Coin();
		}else if( item.ItemId == SoomlaAssets.HEART_5.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 1");
			BoughtHeartPack(1);
		}else if( item.ItemId == SoomlaAssets.HEART_25.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 2");
			BoughtHeartPack(2);
		}else if( item.ItemId == SoomlaAssets.HEART_50.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 3");
			BoughtHeartPack(3);
		}else if( item.ItemId == SoomlaAssets.HEART_150.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 4");
			BoughtHeartPack(4);
		}else if( item.ItemId == SoomlaAssets.HEART_250.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 5");
			BoughtHeartPack(5);
		}else if( item.ItemId == SoomlaAssets.HEART_500.ItemId){
			Debug.Log("###@@@ Bought Heart Pack 6");
			BoughtHeartPack(6);
		}else if( item.ItemId == SoomlaAssets.NO_ADS.ItemId){
			Debug.Log("###@@@ Bought No Ads");
			AdsManager.BoughtNoAds();
		}else if( item.ItemId == SoomlaAssets.COIN_20000.ItemId){
			Debug.Log("###@@@ Bought Coin Pack 1");
			MainMenu.instance.BoughtCoinPack(1);
		}else if( item.ItemId == SoomlaAssets.COIN_50000.ItemId){
			Debug.Log("###@@@ Bought Coin Pack 2");
			MainMenu.instance.BoughtCoinPack(2);
		}else if( item.ItemId == SoomlaAssets.COIN_250000.ItemId){
			Debug.Log("###@@@ Bought Coin Pack 3");
			MainMenu.instance.BoughtCoinPack(3);
		}else if( item.ItemId == SoomlaAssets.COIN_700000.ItemId){
			Debug.Log("###@@@ Bought Coin Pack 4");
			MainMenu.instance.BoughtCoinPack(4);
		}else if( item.ItemId == SoomlaAssets.COIN_1200000.ItemId){
			Debug.Log("###@@@ Bought Coin Pack 5");
			MainMenu.instance.BoughtCoinPack(5);
		}else if( item.ItemId == SoomlaAssets.DARKCRUSHER.ItemId){
			Debug.Log("###@@@ Bought Dark Crusher");
			CharacterSelect.instance.BoughtDarkCrusher();
		}else if( item.ItemId == SoomlaAssets.DARKMERLIN.ItemId){
			Debug.Log("###@@@ Bought Dark Merlin");
			CharacterSelect.instance.BoughtDarkMerlin();
		}else if( item.ItemId == SoomlaAssets.WAIT_2_HOUR.ItemId){
			Debug.Log("###@@@ Bought COINTIME 2 hour");
			TimeFreeCoin.instance.BoughtCoinTimePack(1);
		}else if( item.ItemId == SoomlaAssets.WAIT_4_HOUR.ItemId){
			Debug.Log("###@@@ Bought COINTIME 4 hour");
			TimeFreeCoin.instance.BoughtCoinTimePack(2);
		}else if( item.ItemId == SoomlaAssets.WAIT_6_HOUR.ItemId){
			Debug.Log("###@@@ Bought COINTIME 6 hour");
			TimeFreeCoin.instance.BoughtCoinTimePack(3);
		}else if( item.ItemId == SoomlaAssets.WAIT_50_COIN.ItemId){
			Debug.Log("###@@@ Bought COINTIME 50");
			TimeFreeCoin.instance.BoughtCoinTimePack(4);
		}else if( item.ItemId == SoomlaAssets.WAIT_100_COIN.ItemId){
			Debug.Log("###@@@ Bought COINTIME 100");
			TimeFreeCoin.instance.BoughtCoinTimePack(5);
		}else if( item.ItemId == SoomlaAssets.WAIT_200_COIN.ItemId){
			Debug.Log("###@@@ Bought COINTIME 200");
			TimeFreeCoin.instance.BoughtCoinTimePack(6);
		}else if( item.ItemId == SoomlaAssets.SLOT_3.ItemId || item.ItemId == SoomlaAssets.SLOT_4.ItemId){
			Debug.Log("###@@@ Bought Slot 3 or 4");
			ShopManager.instance.BoughtSlot();
		}
	}
	
	public void OnMarketPurchaseStarted(PurchasableVirtualItem item)
	{
		PurchaseStatus.instance.StartPurchase();
		Debug.Log("###@@@ Soomla Purchase Started "+item.Name);
	}

	/// <summary>
	/// Adds the pack's hearts to the heartAmount preference, which counts as 2 when nothing is
	/// saved yet: with no saved value, pack 3 gives 2 + 50 = 52. A pack number outside 1 to 6 adds
	/// 0 but still writes the key.
	/// </summary>
	public void BoughtHeartPack(int pack){
		int heartBought = 0;
		switch(pack){
		case 1:
			heartBought = 5;
			break;
		case 2:
			heartBought = 25;
			break;
		case 3:
			heartBought = 50;
			break;
		case 4:
			heartBought = 150;
			break;
		case 5:
			heartBought = 250;
			break;
		case 6:
			heartBought = 500;
			break;
		}
		PlayerPrefs.SetInt("heartAmount", PlayerPrefs.GetInt("heartAmount", 2) + heartBought);
		Debug.Log("current heart "+PlayerPrefs.GetInt("heartAmount", 2));
	}
}
