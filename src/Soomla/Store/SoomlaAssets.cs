using System;
using Soomla.Store;
using Soomla;

namespace Soomla.Store
{
/// <summary>
/// Soomla associated code
/// This class defines our game's economy, which includes virtual goods, virtual currencies, 
/// virtual currency packs, and virtual categories.
/// </summary>
public class SoomlaAssets : IStoreAssets 
{
	/// <summary>
	/// Every coin pack below refers to this id; it must equal the item id of COIN_CURRENCY.
	/// </summary>
	public const string COIN_CURRENCY_ITEM_ID = "currency_coin";
	
	/// <summary>
	/// Link for Call Purchae from Script
	/// 参照はSoomlaAssets.COIN_20000_IDのようにする。ほかは同様。
	/// </summary>
	public const string COIN_20000_ID = "com.zenviro.towercrusher.coin20000";
	public const string COIN_50000_ID = "com.zenviro.towercrusher.coin50000";
	public const string COIN_250000_ID = "com.zenviro.towercrusher.coin250000";
	public const string COIN_700000_ID = "com.zenviro.towercrusher.coin700000";
	public const string COIN_1200000_ID = "com.zenviro.towercrusher.coin1200000";
	public const string WAIT_2_HOUR_ID = "com.zenviro.towercrusher.wait2hour";
	public const string WAIT_4_HOUR_ID = "com.zenviro.towercrusher.wait4hour";
	public const string WAIT_6_HOUR_ID = "com.zenviro.towercrusher.wait6hour";
	public const string WAIT_50_COIN_ID = "com.zenviro.towercrusher.wait50coin";
	public const string WAIT_100_COIN_ID = "com.zenviro.towercrusher.wait100coin";
	public const string WAIT_200_COIN_ID = "com.zenviro.towercrusher.wait200coin";
	public const string DARKCRUSHER_ID = "com.zenviro.towercrusher.darkcrusher";
	public const string DARKMERLIN_ID = "com.zenviro.towercrusher.darkmerlin";
    public const string FOREVER_SHARP_EYE_ID = "com.zenviro.towercrusher.foreversharp";
    public const string X2_COIN_ID = "com.zenviro.towercrusher.x2coin";
    public const string HEART_5_ID = "com.zenviro.towercrusher.heart5";
    public const string HEART_25_ID = "com.zenviro.towercrusher.heart25";
    public const string HEART_50_ID = "com.zenviro.towercrusher.heart50";
    public const string HEART_150_ID = "com.zenviro.towercrusher.heart150";
    public const string HEART_250_ID = "com.zenviro.towercrusher.heart250";
    public const string HEART_500_ID = "com.zenviro.towercrusher.hearts500";
    public const string NO_ADS_ID = "com.zenviro.towercrusher.noads";
    public const string SLOT_3_ID = "com.zenviro.towercrusher.slot3";
    public const string SLOT_4_ID = "com.zenviro.towercrusher.slot4";
	
	/// <summary>
	/// Unique id for each item. This is used as an id within Soomla for specific needs.
	/// </summary>
	public const string COIN_20000_ITEM_ID = "coin_20000";	
	public const string COIN_50000_ITEM_ID = "coin_50000";
	public const string COIN_250000_ITEM_ID = "coin_250000";
	public const string COIN_700000_ITEM_ID = "coin_700000";
	public const string COIN_1200000_ITEM_ID = "coin_1200000";
	public const string WAIT_2_HOUR_ITEM_ID = "wait_2_hour";
	public const string WAIT_4_HOUR_ITEM_ID = "wait_4_hour";
	public const string WAIT_6_HOUR_ITEM_ID = "wait_6_hour";
	public const string WAIT_50_COIN_ITEM_ID = "wait_50_coin";
	public const string WAIT_100_COIN_ITEM_ID = "wait_100_coin";
	public const string WAIT_200_COIN_ITEM_ID = "wait_200_coin";
	public const string DARKCRUSHER_ITEM_ID = "darkcrusher";
	public const string DARKMERLIN_ITEM_ID = "darkmerlin";
	public const string FOREVER_SHARP_EYE_ITEM_ID = "forever_sharp_eye";
	public const string X2_COIN_ITEM_ID = "x2_coin";
	public const string HEART_5_ITEM_ID = "heart_5";
	public const string HEART_25_ITEM_ID = "heart_25";
	public const string HEART_50_ITEM_ID = "heart_50";
	public const string HEART_150_ITEM_ID = "heart_150";
	public const string HEART_250_ITEM_ID = "heart_250";
	public const string HEART_500_ITEM_ID = "heart_500";
	public const string NO_ADS_ITEM_ID = "no_ads";
    public const string SLOT_3_ITEM_ID = "slot_3";
    public const string SLOT_4_ITEM_ID = "slot_4";




    /** Virtual Currencies */
	public VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
		"Coin",												// Name
		"Coin Description",									// Desc 
		"currency_coin"										// Item ID
	);
	
    /** Virtual Currency Packs */
    public static VirtualCurrencyPack COIN_20000 = new VirtualCurrencyPack(
		"Pile of 20,000 Coins",								// Name
		"Pile of 20,000 Coins",								// Description
		COIN_20000_ITEM_ID,									// Item ID
		20000,												// Number of currencies in the pack.
		COIN_CURRENCY_ITEM_ID,								// ID of the currency associated with this pack
		new PurchaseWithMarket(SoomlaAssets.COIN_20000_ID, 1.99));

	public static VirtualCurrencyPack COIN_50000 = new VirtualCurrencyPack(
		"Bulk of 50,000 Coins",								// Name
		"Bulk of 50,000 Coins",								// Description
		COIN_50000_ITEM_ID,									// Item ID
		50000,												// Number of currencies in the pack.
		COIN_CURRENCY_ITEM_ID,								// ID of the currency associated with this pack
		new PurchaseWithMarket(SoomlaAssets.COIN_50000_ID, 4.99));

	public static VirtualCurrencyPack COIN_250000 = new VirtualCurrencyPack(
		"Sack of 250,000 Coins",								// Name
		"Sack of 250,000 Coins",								// Description
		COIN_250000_ITEM_ID,									// Item ID
		250000,												// Number of currencies in the pack.
		COIN_CURRENCY_ITEM_ID,								// ID of the currency associated with this pack
		new PurchaseWithMarket(SoomlaAssets.COIN_250000_ID, 19.99));

	public static VirtualCurrencyPack COIN_700000 = new VirtualCurrencyPack(
		"Super Sack of 700,000 Coins",								// Name
		"Super Sack of 700,000 Coins",								// Description
		COIN_700000_ITEM_ID,									// Item ID
		700000,												// Number of currencies in the pack.
		COIN_CURRENCY_ITEM_ID,								// ID of the currency associated with this pack
		new PurchaseWithMarket(SoomlaAssets.COIN_700000_ID, 49.99));

	public static VirtualCurrencyPack COIN_1200000 = new VirtualCurrencyPack(
		"Chest of 1,200,000 Coins",							// Name
		"Chest of 1,200,000 Coins",							// Description
		COIN_1200000_ITEM_ID,									// Item ID
		1200000,												// Number of currencies in the pack.
		COIN_CURRENCY_ITEM_ID,								// ID of the currency associated with this pack
		new PurchaseWithMarket(SoomlaAssets.COIN_1200000_ID, 79.99));

	/** Virtual Items */
	public static NonConsumableItem WAIT_2_HOUR = new NonConsumableItem(
		"Reduce waiting time by 2 hours",				// Name
		"Reduce waiting time by 2 hours",				// Description
		WAIT_2_HOUR_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_2_HOUR_ID, 1.99));

	public static NonConsumableItem WAIT_4_HOUR = new NonConsumableItem(
		"Reduce waiting time by 4 hours",				// Name
		"Reduce waiting time by 4 hours",				// Description
		WAIT_4_HOUR_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_4_HOUR_ID, 2.99));

	public static NonConsumableItem WAIT_6_HOUR = new NonConsumableItem(
		"Reduce waiting time by 6 hours",				// Name
		"Reduce waiting time by 6 hours",				// Description
		WAIT_6_HOUR_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_6_HOUR_ID, 4.99));

	public static NonConsumableItem WAIT_50_COIN = new NonConsumableItem(
		"Get extra 50 coins after countdown",			// Name
		"Get extra 50 coins after countdown",			// Description
		WAIT_50_COIN_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_50_COIN_ID, 1.99));

	public static NonConsumableItem WAIT_100_COIN = new NonConsumableItem(
		"Get extra 100 coins after countdown",			// Name
		"Get extra 100 coins after countdown",			// Description
		WAIT_100_COIN_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_100_COIN_ID, 2.99));

	public static NonConsumableItem WAIT_200_COIN = new NonConsumableItem(
		"Get extra 200 coins after countdown",			// Name
		"Get extra 200 coins after countdown",			// Description
		WAIT_200_COIN_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.WAIT_200_COIN_ID, 4.99));

	/* Virtual Good */
	public static VirtualGood HEART_5 = new SingleUseVG(
		"Stack of 5 Spirit Hearts",				// Name
		"Stack of 5 Spirit Hearts",				// Description
		HEART_5_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_5_ID, 1.99));

	public static VirtualGood HEART_25 = new SingleUseVG(
		"Bulk of 25 Spirit Hearts",				// Name
		"Bulk of 25 Spirit Hearts",				// Description
		HEART_25_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_25_ID, 4.99));

	public static VirtualGood HEART_50 = new SingleUseVG(
		"Bag of 50 Spirit Hearts",				// Name
		"Bag of 50 Spirit Hearts",				// Description
		HEART_50_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_50_ID, 7.99));

	public static VirtualGood HEART_150 = new SingleUseVG(
		"Huge Bag of 150 Spirit Hearts",			// Name
		"Huge Bag of 150 Spirit Hearts",			// Description
		HEART_150_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_150_ID, 19.99));

	public static VirtualGood HEART_250 = new SingleUseVG(
		"Chest of 250 Spirit Hearts",				// Name
		"Chest of 250 Spirit Hearts",				// Description
		HEART_250_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_250_ID, 29.99));

	public static VirtualGood HEART_500 = new SingleUseVG(
		"Chest of 500 Spirit Hearts",				// Name
		"Chest of 500 Spirit Hearts",				// Description
		HEART_500_ITEM_ID,							// Item ID
		new PurchaseWithMarket(SoomlaAssets.HEART_500_ID, 49.99));
	
	public static NonConsumableItem DARKCRUSHER = new NonConsumableItem(
		"Dark Crusher",                 // Name
        "Destroy any bullet in one attack. 20% chance of every parry to destroy all bullets and damage Tower.",       // Desc
		DARKCRUSHER_ITEM_ID,                   // Item ID
		new PurchaseWithMarket(SoomlaAssets.DARKCRUSHER_ID, 4.99));

	public static NonConsumableItem DARKMERLIN = new NonConsumableItem(
		"Dark Merlin",                 // Name
		"Call the fully charged Magic Ball when you get 10 combos.",            // Desc
		DARKMERLIN_ITEM_ID,                   // Item ID
		new PurchaseWithMarket(SoomlaAssets.DARKMERLIN_ID, 4.99));

	public static NonConsumableItem FOREVER_SHARP_EYE = new NonConsumableItem(
		"Forever Sharp Eyes",          // Name
		"See parry distance all the time.", // Desc
		FOREVER_SHARP_EYE_ITEM_ID,            // Item ID
		new PurchaseWithMarket(SoomlaAssets.FOREVER_SHARP_EYE_ID, 2.99));

	public static NonConsumableItem X2_COIN = new NonConsumableItem(
		"X2Coin",                       // Name
		"Double all coin you get, forever!",  // Desc
		X2_COIN_ITEM_ID,                      // Item ID
		new PurchaseWithMarket(SoomlaAssets.X2_COIN_ID, 4.99));

	public static NonConsumableItem NO_ADS = new NonConsumableItem(
		"No Ads",                       // Name
		"No Ads",                       // Desc
		NO_ADS_ITEM_ID,                   // Item ID
		new PurchaseWithMarket(SoomlaAssets.NO_ADS_ID, 2.99));
		
	public static NonConsumableItem SLOT_3 = new NonConsumableItem(
		"Slot 3",                       // Name
		"Slot 3",                       // Desc
		SLOT_3_ITEM_ID,                   // Item ID
		new PurchaseWithMarket(SoomlaAssets.SLOT_3_ID, 1.99));

	public static NonConsumableItem SLOT_4 = new NonConsumableItem(
		"Slot 4",                       // Name
		"Slot 4",                       // Desc
		SLOT_4_ITEM_ID,                   // Item ID
		new PurchaseWithMarket(SoomlaAssets.SLOT_4_ID, 1.99));
	
	
    /// <summary>
    /// Getter for asset's version
    /// </summary>
    public int GetVersion() 
	{
		// Soomla compares this number to decide whether to reload asset definitions; raise it
		// whenever the catalogue changes.
		return 4;
	}

    /// <summary>
    /// Getter for the definitions of the Virtual Currencies that are a part of this game's economy.
    /// VirtualCurrency definitions are backed in the inherited classes.
    /// </summary>
    public VirtualCurrency[] GetCurrencies() 
    {
        return new VirtualCurrency[]{COIN_CURRENCY};
    }
	
	
	/// <summary>
    /// Getter for the definitions of the Virtual Goods that are a part of this game's economy.
    /// VirtualGood definitions GO HERE
    /// </summary>
    public VirtualGood[] GetGoods() 
    {
        // Items must be listed in one of these getters to be known to the store; each getter
        // returns a new array per call.
        return new VirtualGood[] { HEART_5, HEART_25, HEART_50, HEART_150, HEART_250, HEART_500 };
    }

    /// <summary>
    /// Getter for the definitions of the Virtual Currency Packs that are available for purchase in the game's economy.
    /// VirtualCurrencyPack definitions GO HERE
    /// </summary>
    public VirtualCurrencyPack[] GetCurrencyPacks() 
    {
        return new VirtualCurrencyPack[]{
			COIN_20000, COIN_50000, COIN_250000, COIN_700000, COIN_1200000
		};
    }

    /// <summary>
    /// Getter for the definitions of the Virtual Categories for grouping virtual goods in abstract ways when viewing the game's economy.
    /// VirtualCategoory definitions GO HERE
    /// </summary>
    public VirtualCategory[] GetCategories() 
    {
        // Empty array rather than null, since no categories are used.
        return new VirtualCategory[]{};
    }
	
	/// <summary>
    /// Getter for the definition of the NonConsumableItems that a App offers for purchase.
    /// </summary>
    public NonConsumableItem[] GetNonConsumableItems()
    {
        // DARKCRUSHER, DARKMERLIN and the other permanent upgrades appear only here, so dropping
        // one removes it from the store.
        return new NonConsumableItem[]{ 
			WAIT_2_HOUR, WAIT_4_HOUR, WAIT_6_HOUR,
			WAIT_50_COIN, WAIT_100_COIN, WAIT_200_COIN, 
			DARKCRUSHER, DARKMERLIN, FOREVER_SHARP_EYE, X2_COIN, NO_ADS, SLOT_3, SLOT_4
		};
    }
}
}
