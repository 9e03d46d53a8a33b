/*
 * Runs the shop screen and keeps all purchase and equip state in PlayerPrefs under the key
 * constants. An active skill is picked by a 1-based number, and that number minus one indexes both
 * the level key and the SkillSale table of prices and texts; buying spends coins through
 * CoinManager, raises the stored level, then redraws the panel and unlock icons. Passive skills
 * are bought once and equipped into numbered slots whose stored value is the passive's number, and
 * the static queries at the end read those slots. Store purchases go through SoomlaManager, and
 * the public Bought methods record the result and redraw.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour {
    /// <summary>
    /// A stored level of 0, which is also what GetInt returns for a missing key, means locked;
    /// PrepareLockedSkill raises the first three skills to 1.
    /// </summary>
    public const string LIGHTNING_LEVEL = "lightning_level";
	public const string TIME_LEVEL = "time_level";
	public const string SHIELD_LEVEL = "shield_level";
	public const string SHARPEYE_LEVEL = "sharpeye_level";
	public const string HEAL_LEVEL = "heal_level";
	public const string FIRE_LEVEL = "fire_level";
	public const string UP_LEVEL = "up_level";
	public const string VAST_LEVEL = "vast_level";
	public const string GOLEM_LEVEL = "golem_level";
	public const string HADOKEN_LEVEL = "hadoken_level";
	public const string FREEDAMAGE_LEVEL = "freedamage_level";
	public const string COIN_LEVEL = "coin_level";

	/// <summary>
	/// A passive number is appended to this, as in "passive3"; a value of 1 means that passive is
	/// bought.
	/// </summary>
	public const string PASSIVE_SKILL_KEY_PREFIX = "passive";

	/// <summary>
	/// Keys slot1 to slot4 each hold the number of the passive equipped there, or 0 when the slot
	/// is empty.
	/// </summary>
	public const string SLOT_EQUIP_KEY_PREFIX = "slot";
	/// <summary>
	/// Number of usable slots; Start stores 2 on first run and BoughtSlot caps it at 4.
	/// </summary>
	public const string SLOT_COUNT = "slotCount";
	public const string HEART_KEY = "heartAmount";
	public const string DOUBLE_COIN_KEY = "doubleCoin";
	public const string SKIP_TOWER3_KEY = "skipTower3";

	public static ShopManager instance;
	/// <summary>
	/// Entries 0 to 8 belong, in order, to the nine skills from SHARPEYE_LEVEL onward as checked in
	/// PrepareLockedSkill.
	/// </summary>
	public GameObject [] lockImage;
	public UISprite [] skillImage;

	public UILabel activeSkillHead;
	public UILabel activeSkillDescription;
	public UILabel activeSkillUpgradeDescription;
	public UILabel activeSkillMissionDescription;
	public UILabel activeSkillPrice;
	public UISprite activeSkillBar;
	public UIImageButton activeSkillBuy;

	public GameObject passiveSkillScroll;
	public GameObject extraScroll;

	/// <summary>
	/// Four slot objects, each with "icon" and "lock" children, all read by PreparePassiveSkill.
	/// </summary>
	public GameObject [] slots;


	public AudioClip buttonClip;
	public AudioClip equipClip;
	public AudioClip purchaseClip;

	public AdsManager admob;

	/// <summary>
	/// Subtract one before using it as an index into GetActiveSkillLevelKey or SkillSale.
	/// </summary>
	private int selectedActiveSkill; //1 - 12

	/// <summary>
	/// Maps a 0-based index to its level key in the same order as the SkillSale table, which
	/// differs from the constant order (8 is free damage, 10 is golem). Out of range it logs an
	/// error and returns an empty key.
	/// </summary>
	public static string GetActiveSkillLevelKey(int i){
		switch(i){
		case 0:
			return LIGHTNING_LEVEL;
		case 1:
			return TIME_LEVEL;
		case 2:
			return SHIELD_LEVEL;
		case 3:
			return SHARPEYE_LEVEL;
		case 4:
			return HEAL_LEVEL;
		case 5:
			return FIRE_LEVEL;
		case 6:
			return UP_LEVEL;
		case 7:
			return VAST_LEVEL;
		case 8:
			return FREEDAMAGE_LEVEL;
		case 9:
			return COIN_LEVEL;
		case 10:
			return GOLEM_LEVEL;
		case 11:
			return HADOKEN_LEVEL;
		default:
			Debug.LogError("Get Active Skill Level Key out of bound: "+i);
			return "";
		}
	}
	// Use this for initialization
	void Awake() {
		// Set in Awake, so the reference exists before any Start runs.
		instance = this;
	}

	void Start () {
		// GetInt yields 0 when the key is missing, so a first run stores two usable slots.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		if(slotCount == 0){
			PlayerPrefs.SetInt(SLOT_COUNT, 2);
		}
		// Gives DoBuyActiveSkill a valid index before any BuyActiveSkill button has been pressed.
		selectedActiveSkill = 1;
		// Also writes the default level 1 for the first three skills before their lock icons are
		// checked.
		PrepareLockedSkill();
		PreparePassiveSkill();
		PrepareExtraShop();
	}


	/// <summary>
	/// Only shows an ad, records the selection and redraws the panel; coins are spent in
	/// DoBuyActiveSkill.
	/// </summary>
	private void BuyActiveSkill(int num){
		admob.ShowAds();
		selectedActiveSkill = num;
		PrepareBuyActiveSkill();
	}

	/// <summary>
	/// The price is taken at the current level, so level 0 pays the unlock price. For example, Heal
	/// (selected 5, index 4) at level 0 costs 500 and becomes level 1, after which the next price
	/// is 3000. When CoinManager.Buy returns false, the buy-more-coins screen opens and nothing is
	/// stored.
	/// </summary>
	public void DoBuyActiveSkill(){
		SkillSale s = SkillSale.GetActiveSkillSale(selectedActiveSkill-1);
		int lv = PlayerPrefs.GetInt(GetActiveSkillLevelKey((selectedActiveSkill-1)));
		int price = s.getPrice(lv);
		if(CoinManager.Buy(price)){
			NGUITools.PlaySound(purchaseClip);
			int level = PlayerPrefs.GetInt(GetActiveSkillLevelKey((selectedActiveSkill-1)));
			// The level rises only while it is 5 or below, so 6 is the highest stored level.
			if(level <= 5){
				PlayerPrefs.SetInt(GetActiveSkillLevelKey((selectedActiveSkill-1)) , level+1);
			}
			// Redrawing the lock icons here makes a skill that was just unlocked lose its lock.
			PrepareBuyActiveSkill();
			PrepareLockedSkill();
		}else{
			MainMenu.instance.OpenBuyMoreCoin();
		}
	}

	/// <summary>
	/// Parameterless wrappers so each of the twelve UI buttons can select its own skill number.
	/// </summary>
	public void BuyActiveSkill1(){
		BuyActiveSkill(1);
	}
	
	public void BuyActiveSkill2(){
		BuyActiveSkill(2);
	}
	
	public void BuyActiveSkill3(){
		BuyActiveSkill(3);
	}
	
	public void BuyActiveSkill4(){
		BuyActiveSkill(4);
	}
	
	public void BuyActiveSkill5(){
		BuyActiveSkill(5);
	}
	
	public void BuyActiveSkill6(){
		BuyActiveSkill(6);
	}
	
	public void BuyActiveSkill7(){
		BuyActiveSkill(7);
	}
	
	public void BuyActiveSkill8(){
		BuyActiveSkill(8);
	}
	
	public void BuyActiveSkill9(){
		BuyActiveSkill(9);
	}
	
	public void BuyActiveSkill10(){
		BuyActiveSkill(10);
	}

	public void BuyActiveSkill11(){
		BuyActiveSkill(11);
	}
	
	public void BuyActiveSkill12(){
		BuyActiveSkill(12);
	}

	/// <summary>
	/// Fills the panel from the selected SkillSale entry; the upgrade text is chosen by the stored
	/// level, so level 0 and level 1 use the first two texts.
	/// </summary>
	private void PrepareBuyActiveSkill(){
		SkillSale s = SkillSale.GetActiveSkillSale(selectedActiveSkill-1);
		activeSkillHead.text = s.getName();
		activeSkillDescription.text = s.getDescription();
		activeSkillMissionDescription.text = s.getMissionDescription();
		int lv = PlayerPrefs.GetInt(GetActiveSkillLevelKey((selectedActiveSkill-1)));
		activeSkillUpgradeDescription.text = s.getUpgradeDescription(lv);
		// Above level 5 there is nothing to buy. Skill 8 (index 7, Gigantic Explosion) has a
		// single price, so at level 1 it is also complete, and the Coin and Button siblings of the
		// price label are hidden.
		if(lv > 5 ||  (selectedActiveSkill == 8 && lv == 1)){
			NGUITools.SetActive(activeSkillPrice.transform.parent.Find("Coin").gameObject, false);
			NGUITools.SetActive(activeSkillPrice.transform.parent.Find("Button").gameObject, false);
			activeSkillPrice.text = "";
		}else{
			NGUITools.SetActive(activeSkillPrice.transform.parent.Find("Coin").gameObject, true);
			NGUITools.SetActive(activeSkillPrice.transform.parent.Find("Button").gameObject, true);
			activeSkillPrice.text = ""+s.getPrice(lv);
		}
		// Level 3 gives a fill of 0.5 and level 6 fills the bar.
		activeSkillBar.fillAmount = lv/6f;

		// A completed single-price skill shows a full bar even though 1/6 would be nearly empty.
		if(selectedActiveSkill == 8 && lv == 1){
			activeSkillBar.fillAmount = 1;
		}

		// Level 0 means locked, so the button shows the unlock sprites instead of the upgrade
		// ones.
		if(lv == 0){
			activeSkillBuy.transform.Find("Background").GetComponent<UISprite>().spriteName = "Button_unlock1";
			activeSkillBuy.normalSprite = "Button_unlock1";
			activeSkillBuy.hoverSprite = "Button_unlock1";
			activeSkillBuy.pressedSprite = "Button_unlock2";
			activeSkillBuy.disabledSprite = "Button_unlock2";
		}else{
			activeSkillBuy.transform.Find("Background").GetComponent<UISprite>().spriteName = "Button_Upgrade1";
			activeSkillBuy.normalSprite = "Button_Upgrade1";
			activeSkillBuy.hoverSprite = "Button_Upgrade1";
			activeSkillBuy.pressedSprite = "Button_Upgrade2";
			activeSkillBuy.disabledSprite = "Button_Upgrade2";
		}

	}

	/// <summary>
	/// The first three skills are forced to level 1, so they are always unlocked; each of the other
	/// nine loses its lock image and gets a white icon once its level is above 0.
	/// </summary>
	private void PrepareLockedSkill(){
		if(PlayerPrefs.GetInt(LIGHTNING_LEVEL)<1){
			PlayerPrefs.SetInt(LIGHTNING_LEVEL , 1);
		}
		if(PlayerPrefs.GetInt(TIME_LEVEL)<1){
			PlayerPrefs.SetInt(TIME_LEVEL , 1);
		}
		if(PlayerPrefs.GetInt(SHIELD_LEVEL)<1){
			PlayerPrefs.SetInt(SHIELD_LEVEL , 1);
		}

		if(PlayerPrefs.GetInt(SHARPEYE_LEVEL)>0){
			Destroy(lockImage[0].gameObject);
			skillImage[0].color = Color.white;
		}
		if(PlayerPrefs.GetInt(HEAL_LEVEL)>0){
			Destroy(lockImage[1].gameObject);
			skillImage[1].color = Color.white;
		}
		if(PlayerPrefs.GetInt(FIRE_LEVEL)>0){
			Destroy(lockImage[2].gameObject);
			skillImage[2].color = Color.white;
		}
		if(PlayerPrefs.GetInt(UP_LEVEL)>0){
			Destroy(lockImage[3].gameObject);
			skillImage[3].color = Color.white;
		}
		if(PlayerPrefs.GetInt(VAST_LEVEL)>0){
			Destroy(lockImage[4].gameObject);
			skillImage[4].color = Color.white;
		}
		if(PlayerPrefs.GetInt(FREEDAMAGE_LEVEL)>0){
			Destroy(lockImage[5].gameObject);
			skillImage[5].color = Color.white;
		}
		if(PlayerPrefs.GetInt(COIN_LEVEL)>0){
			Destroy(lockImage[6].gameObject);
			skillImage[6].color = Color.white;
		}
		if(PlayerPrefs.GetInt(GOLEM_LEVEL)>0){
			Destroy(lockImage[7].gameObject);
			skillImage[7].color = Color.white;
		}
		if(PlayerPrefs.GetInt(HADOKEN_LEVEL)>0){
			Destroy(lockImage[8].gameObject);
			skillImage[8].color = Color.white;
		}
	}

	/// <summary>
	/// The passive number is parsed from the parent object's name. An equipped passive is removed
	/// from the first slot holding it; a bought one goes into the first empty usable slot;
	/// otherwise it is bought. Passive 1 is bought through the store, and the others for coins at
	/// the price shown in the sibling "price" label.
	/// </summary>
	public void PressPassiveSkill(GameObject go){
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		int spNum = int.Parse(go.transform.parent.name);

		bool isBought = (PlayerPrefs.GetInt(PASSIVE_SKILL_KEY_PREFIX+spNum) == 1);

		bool isEquipped = false;
		// Only slots 1 to slotCount are scanned, so locked slots never count.
		for(int i=1; i<=slotCount; i++){
			isEquipped = isEquipped || (PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i) == spNum);
		}

		if(isEquipped){
			for(int i=1; i<=slotCount; i++){
				if(PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i) == spNum){
					PlayerPrefs.SetInt(SLOT_EQUIP_KEY_PREFIX + i, 0);
					NGUITools.PlaySound(equipClip);
					break;
				}
			}
		}else if(isBought){
			// When every usable slot is full, the loop ends without equipping and no sound plays.
			for(int i=1; i<=slotCount; i++){
				if(PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i) == 0){
					PlayerPrefs.SetInt(SLOT_EQUIP_KEY_PREFIX + i, spNum);
					NGUITools.PlaySound(equipClip);
					break;
				}
			}
		}else{
			NGUITools.PlaySound(buttonClip);
			if(spNum == 1){ //Forever Sharp Eye
				SoomlaManager.BuyForeverSharpEye();
			}else{
				int price = int.Parse(go.transform.parent.Find("price").GetComponent<UILabel>().text);
				if(CoinManager.Buy(price)){
					PlayerPrefs.SetInt(PASSIVE_SKILL_KEY_PREFIX+spNum , 1);
					NGUITools.PlaySound(purchaseClip);
				}else{
					MainMenu.instance.OpenBuyMoreCoin();
				}
			}
		}
		PreparePassiveSkill();
	}


	/// <summary>
	/// Marks passive 1 as bought and redraws the passive list.
	/// </summary>
	public void BoughtForeverSharpEye(){
		NGUITools.PlaySound(purchaseClip);
		PlayerPrefs.SetInt(PASSIVE_SKILL_KEY_PREFIX+1 , 1);
		PreparePassiveSkill();
	}

	/// <summary>
	/// Draws the icons of all four slots and hides the lock of slots 3 and 4 when they fall within
	/// the usable count. It then walks the passive items named "1", "2" and so on, setting each
	/// button to unequip, equip or buy.
	/// </summary>
	private void PreparePassiveSkill(){
		//Equip Part
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT, 2);
		for(int i=1; i<=4; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX+i);
			if(equip > 0){
				NGUITools.SetActive(slots[i-1].transform.Find("icon").gameObject, true);
				// The slot takes its icon sprite from the passive item whose name is the equipped
				// number.
				string spriteName = passiveSkillScroll.transform.Find(""+equip).Find("icon").GetComponent<UISprite>().spriteName;
				slots[i-1].transform.Find("icon").GetComponent<UISprite>().spriteName = spriteName;
			}else{
				NGUITools.SetActive(slots[i-1].transform.Find("icon").gameObject, false);
			}

			if(i > 2 && i <= slotCount){
				NGUITools.SetActive(slots[i-1].transform.Find("lock").gameObject, false);
			}
		}

		// The loop stops at the first number with no matching child object.
		for(int i=1; true; i++){
			Transform trans = passiveSkillScroll.transform.Find(""+i);
			if(trans == null){
				break;
			}

			bool isBought = (PlayerPrefs.GetInt(PASSIVE_SKILL_KEY_PREFIX+i) == 1);
			
			bool isEquipped = false;
			for(int j=1; j<=4; j++){
				isEquipped = isEquipped || PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + j) == i;
			}

			UISprite sprite = trans.Find("Buy").Find("Background").GetComponent<UISprite>();
			UIImageButton button = trans.Find("Buy").GetComponent<UIImageButton>();

			if(isEquipped){
				button.normalSprite = "Button_Unequip1";
				button.hoverSprite = "Button_Unequip1";
				button.pressedSprite = "Button_Unequip2";
				button.disabledSprite = "Button_Unequip2";
				sprite.spriteName = "Button_Unequip1";
			}else if(isBought){
				button.normalSprite = "Button_Equip1";
				button.hoverSprite = "Button_Equip1";
				button.pressedSprite = "Button_Equip2";
				button.disabledSprite = "Button_Equip2";
				sprite.spriteName = "Button_Equip1";
			}else{
				button.normalSprite = "Button_Buy1";
				button.hoverSprite = "Button_Buy1";
				button.pressedSprite = "Button_Buy2";
				button.disabledSprite = "Button_Buy2";
				sprite.spriteName = "Button_Buy1";
			}

			// The guard runs after drawing, so item 100 is still drawn before the loop stops.
			if(i >= 100){
				Debug.LogError("Inifinite Loop when Prepare Passive Skill Shop");
				break;
			}
		}
	}

	/// <summary>
	/// Only asks the store for the next slot count; SLOT_COUNT changes in BoughtSlot.
	/// </summary>
	public void BuySlot(){
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT, 2);
		slotCount ++;
		SoomlaManager.BuySlot(slotCount);
	}

	public void BoughtSlot(){
		NGUITools.PlaySound(purchaseClip);
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT, 2);
		slotCount ++;
		// Adds one slot up to four, so a count of 4 stays 4.
		PlayerPrefs.SetInt(SLOT_COUNT, slotCount <= 4 ? slotCount : 4);
		PreparePassiveSkill();
	}
	
	/// <summary>
	/// The item number comes from the parent's name. 1 is double coins through the store, 2 is the
	/// coin-priced tower skip, and 3 or more are heart packs numbered extraNum minus 2, so 3 asks
	/// for pack 1. Numbers below 1 do nothing.
	/// </summary>
	public void PressExtra(GameObject go){
		int extraNum = int.Parse(go.transform.parent.name);
		if(extraNum == 2){ // Buy
			int price = int.Parse(go.transform.parent.Find("price").GetComponent<UILabel>().text);
			if(CoinManager.Buy(price)){
				if(extraNum == 2){
					PlayerPrefs.SetInt(SKIP_TOWER3_KEY , 1);
					NGUITools.PlaySound(purchaseClip);
				}
			}else{
				MainMenu.instance.OpenBuyMoreCoin();
			}
		}else if(extraNum >= 3){
			SoomlaManager.BuyHeartPack(extraNum-2);
		}else if(extraNum == 1){
			SoomlaManager.BuyX2Coin();
		}

		PrepareExtraShop();
	}

	public void BoughtX2Coin(){
		NGUITools.PlaySound(purchaseClip);
		PlayerPrefs.SetInt(DOUBLE_COIN_KEY, 1);
		PrepareExtraShop();
	}

	/// <summary>
	/// Hides the buy button, coin icon and price of items 1 and 2 once owned; nothing here shows
	/// them again.
	/// </summary>
	private void PrepareExtraShop(){
		bool isSkipTower = (PlayerPrefs.GetInt(SKIP_TOWER3_KEY) == 1);
		bool isDoubleCoin = (PlayerPrefs.GetInt(DOUBLE_COIN_KEY) == 1);

		if(isDoubleCoin){ //Double Coin
			NGUITools.SetActive(extraScroll.transform.Find("1").transform.Find("Buy").gameObject, false);
			NGUITools.SetActive(extraScroll.transform.Find("1").transform.Find("coin").gameObject, false);
			NGUITools.SetActive(extraScroll.transform.Find("1").transform.Find("price").gameObject, false);
		}

		if(isSkipTower){ //Skip Tower
			NGUITools.SetActive(extraScroll.transform.Find("2").transform.Find("Buy").gameObject, false);
			NGUITools.SetActive(extraScroll.transform.Find("2").transform.Find("coin").gameObject, false);
			NGUITools.SetActive(extraScroll.transform.Find("2").transform.Find("price").gameObject, false);
		}
	}

	//////////////////// PARTICIPATED ///////////////////////
	public static bool isForeverSharpEye(){
		// True when passive 1 sits in any usable slot; a missing SLOT_COUNT reads as 0, so nothing
		// counts as equipped.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip == 1){
				return true;
			}
		}
		return false;
	}

	public static bool isUpDefense(){
		// Same slot scan, for passive 2.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip == 2){
				return true;
			}
		}
		return false;
	}
	
	public static bool isUpBallDamage(){
		// Same slot scan, for passive 3.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip == 3){
				return true;
			}
		}
		return false;
	}
	
	public static bool isRegression(){
		// Same slot scan, for passive 4.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip == 4){
				return true;
			}
		}
		return false;
	}	
	
	public static bool isMegaBall(){
		// Same slot scan, for passive 5.
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip == 5){
				return true;
			}
		}
		return false;
	}	

	/// <summary>
	/// Passives 6 to 17 each add one active skill, in the same order as GetActiveSkillLevelKey,
	/// with one entry per usable slot holding them. For example, a slot holding 10 adds heal, and
	/// numbers above 17 add nothing.
	/// </summary>
	public static SkillManager.Skills [] GetMoreSkillChance(){
		int slotCount = PlayerPrefs.GetInt(SLOT_COUNT);
		System.Collections.Generic.List<SkillManager.Skills> skills = new System.Collections.Generic.List<SkillManager.Skills>();
		for(int i=1; i<=slotCount; i++){
			int equip = PlayerPrefs.GetInt(SLOT_EQUIP_KEY_PREFIX + i);
			if(equip >= 6){
				switch(equip){
				case 6:
				skills.Add(SkillManager.Skills.lighting);
				break;
				case 7:
				skills.Add(SkillManager.Skills.time);
				break;
				case 8:
				skills.Add(SkillManager.Skills.shield);
				break;
				case 9:
				skills.Add(SkillManager.Skills.sharpEye);
				break;
				case 10:
				skills.Add(SkillManager.Skills.heal);
				break;
				case 11:
				skills.Add(SkillManager.Skills.fire);
				break;
				case 12:
				skills.Add(SkillManager.Skills.upgrade);
				break;
				case 13:
				skills.Add(SkillManager.Skills.vastExplosion);
				break;
				case 14:
				skills.Add(SkillManager.Skills.freeDamage);
				break;
				case 15:
				skills.Add(SkillManager.Skills.coin);
				break;
				case 16:
				skills.Add(SkillManager.Skills.golem);
				break;
				case 17:
				skills.Add(SkillManager.Skills.hadoken);
				break;
				}
			}
		}
		return skills.ToArray();
	}

	public static bool isDoubleCoin(){
		// Reads the flag that BoughtX2Coin sets.
		return PlayerPrefs.GetInt(DOUBLE_COIN_KEY) == 1;
	}
}

/// <summary>
/// Fixed sale data for one active skill. The price array is indexed by the current level (the cost
/// of the next level), and the upgrade texts are indexed the same way, with one more entry to
/// describe the highest level.
/// </summary>
public class SkillSale {
	private int [] price;
	private string name;
	private string description;
	private string [] upgradeDescription;
	private string missionDescription;

	/// <summary>
	/// Private, so the only instances are the entries of the static table.
	/// </summary>
	private SkillSale (string name, int [] price, string description, string [] upgradeDesc, string missionDesc)
	{
		this.name = name;
		this.price = price;
		this.description = description;
		this.upgradeDescription = upgradeDesc;
		this.missionDescription = missionDesc;
	}
	
	/// <summary>
	/// Entry order matches the indices of GetActiveSkillLevelKey, so entry 7 belongs to VAST_LEVEL.
	/// </summary>
	private static SkillSale [] skillList = new SkillSale[12]{
		new SkillSale("Magic Blast", 
		              new int[]{1500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Create a thunder destroying a stream of bullets in a row",
		              new string[]{
			"Duration 5 seconds",
			"Duration 5 seconds",
			"Duration 8 seconds",
			"Duration 11 seconds",
			"Duration 14 seconds",
			"Duration 17 seconds",
			"Duration 20 seconds"
		},
		""
		),
		new SkillSale("Slow Clock", 
		              new int[]{1500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Slow down the speed of moving bullets",
		              new string[]{
			"Duration 5 seconds",
			"Duration 5 seconds",
			"Duration 8 seconds",
			"Duration 11 seconds",
			"Duration 14 seconds",
			"Duration 17 seconds",
			"Duration 20 seconds"
		},
		""
		),
		new SkillSale("Magic Barrier", 
		              new int[]{1500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Create a barrier to protect you from bullets",
		              new string[]{
			"Duration 7 seconds",
			"Duration 7 seconds",
			"Duration 10 seconds",
			"Duration 13 seconds",
			"Duration 16 seconds",
			"Duration 19 seconds",
			"Duration 22 seconds"
		},
		""
		),
		new SkillSale("Sharp Eyes", 
		              new int[]{300,                   3000, 				9500, 				25000, 				55000, 				70000},
		              "See the parry range",
		              new string[]{
			"Duration 7 seconds",
			"Duration 7 seconds",
			"Duration 10 seconds",
			"Duration 13 seconds",
			"Duration 16 seconds",
			"Duration 19 seconds",
			"Duration 22 seconds"
		},
		"This skill can be unlocked by in-game mission."
		),
		new SkillSale("Heal", 
		              new int[]{500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Recover your HP",
		              new string[]{
			"10% of HP",
			"10% of HP",
			"15% of HP",
			"20% of HP",
			"25% of HP",
			"30% of HP",
			"35% of HP"
		},
		"This skill can be unlocked by in-game mission."
		),
		new SkillSale("Hands of Fire", 
		              new int[]{500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Parry bullets in longer range with the magical fire",
		              new string[]{
			"Duration 7 seconds",
			"Duration 7 seconds",
			"Duration 10 seconds",
			"Duration 13 seconds",
			"Duration 15 seconds",
			"Duration 18 seconds",
			"Duration 21 seconds"
		},
		"This skill can be unlocked by in-game mission."
		),
		new SkillSale("Upsized Ball", 
		              new int[]{1500, 				   3000, 				9500, 				25000, 				55000, 				70000},
		              "Suddenly upsize your magic ball by one size without collecting combos",
		              new string[]{
			"1 Size",
			"1 Size",
			"X2 Size",
			"Chance 10% get biggest",
			"Chance 15% get biggest",
			"Chance 20% get biggest",
			"Chance 25% get biggest"
		},
		"This skill can be unlocked by in-game mission."
		),
		new SkillSale("Gigantic Explosion", 
		              new int[]{2000},
		              "Destroy every bullets in the scene",
		              new string[]{
			"",
			""
		},
		"This skill can be unlocked by in-game mission."
		),
		new SkillSale("Free Damage", 
		              new int[]{1000, 	   			   3000, 				9500, 				25000, 				55000, 				70000},
		              "Shoot The Magic Energy to damage a tower directly",
		              new string[]{
			"Damage 10% of Tower's HP",
			"Damage 10% of Tower's HP",
			"Damage 13% of Tower's HP",
			"Damage 16% of Tower's HP",
			"Damage 19% of Tower's HP",
			"Damage 22% of Tower's HP",
			"Damage 25% of Tower's HP"
		},
		""
		),
		new SkillSale("Magic Coin", 
		              new int[]{1000, 	   			   3000, 				9500, 				25000, 				55000, 				70000},
		              "Receive your free coins",
		              new string[]{
			"Receive 3 coins",
			"Receive 3 coins",
			"Receive 5 coins",
			"Receive 7 coins",
			"Receive 9 coins",
			"Receive 12 coins",
			"Receive 15 coins"
		},
		""
		),
		new SkillSale("The Hand of Golem", 
		              new int[]{1000, 	   			   3000, 				9500, 				25000, 				55000, 				70000},
		              "Call the golem’s hand to help you block bullets in a row",
		              new string[]{
			"Block 5 bullets",
			"Block 5 bullets",
			"Block 7 bullets",
			"Block 9 bullets",
			"Block 12 bullets",
			"Block 15 bullets",
			"Block 18 bullets"
		},
		""
		),		
		new SkillSale("Spirit Mega Ball", 
		              new int[]{1000, 	   			   3000, 				9500, 				25000, 				55000, 				70000},
		              "Call the mega ball which lets you destroy every bullets in every row",
		              new string[]{
			"2 balls",
			"2 balls",
			"3 balls",
			"4 balls",
			"5 balls",
			"6 balls",
			"7 balls"
		},
		""
		)
	};

	/// <summary>
	/// num is 0-based; outside 0 to 11 the array access throws.
	/// </summary>
	public static SkillSale GetActiveSkillSale(int num){
		return skillList[num];
	}

	/// <summary>
	/// tier is the stored level; a six-price skill accepts 0 to 5.
	/// </summary>
	public int getPrice(int tier){
		return price[tier];
	}

	public string getName(){
		return name;
	}
	
	public string getDescription(){
		return description;
	}
	
	/// <summary>
	/// tier is the stored level; the seven-text skills accept 0 to 6.
	/// </summary>
	public string getUpgradeDescription(int tier){
		return  upgradeDescription[tier];
	}
	
	public string getMissionDescription(){
		return missionDescription;
	}
}
