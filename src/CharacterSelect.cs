/*
 * Runs the character-select screen: the player cycles through six heroes (indices 0 to 5) and
 * seven mages (indices 0 to 6), sees an animated preview of each, and unlocks locked ones with
 * coins or, for hero 5 and mage 4, a real-money purchase. Unlock flags and the chosen pair are
 * kept in PlayerPrefs and mirrored into GameManager's static HeroNum and MageNum. Every change of
 * index or unlock ends in CheckCanContinue, which redraws the lock, price and unlock widgets and
 * enables the continue button only when both current picks are unlocked. Start must run first,
 * since it caches every widget that the other methods touch.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour
{
    /// <summary>
    /// The selected keys hold the last pair that was fully unlocked; the unlocked prefixes get the
    /// index appended, so hero 3 is stored under "heroUnlocked3", and a stored 1 means unlocked.
    /// </summary>
    public const string HERO_SELECTED_KEY = "selectedHero";
    public const string MAGE_SELECTED_KEY = "selectedMage";
    public const string HERO_UNLOCKED_KEY_PREFIX = "heroUnlocked";
    public const string MAGE_UNLOCKED_KEY_PREFIX = "mageUnlocked";

    /// <summary>
    /// Assigned in Awake, so other code can reach this screen only after this object has awoken.
    /// </summary>
    public static CharacterSelect instance;

    public GameObject CharacterDescription;

    private UILabel descriptionLabel, headLabel;

    /// <summary>
    /// Kept in range by the Next and Back methods, which wrap heroes over 0 to 5 and mages over 0
    /// to 6.
    /// </summary>
    private int currentHero, currentMage;
    /// <summary>
    /// timer adds up frame time, and interval is the length in seconds of one frame of the
    /// four-frame preview animation.
    /// </summary>
    private float timer, interval = 0.1f;

    private UISprite heroSprite, mageSprite;
    private UISprite lockHeroSprite, lockMageSprite;

    private UILabel coinHeroLabel;
    private UISprite coinHeroSprite;

    private UILabel coinMageLabel;
    private UISprite coinMageSprite;

    private UIButton unlockHeroButton;
    private UIButton unlockMageButton;
    private UIImageButton continueButton;

    public AudioClip purchaseClip;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // A missing key yields 0, so a first run starts on the default hero and mage.
        currentHero = PlayerPrefs.GetInt(HERO_SELECTED_KEY, 0);
        currentMage = PlayerPrefs.GetInt(MAGE_SELECTED_KEY, 0);

        // Publishes the saved pair at once, so GameManager has a valid selection even if the
        // player never changes anything.
        GameManager.HeroNum = currentHero;
        GameManager.MageNum = currentMage;

        // These paths must match the scene hierarchy exactly; if a child is missing, Find returns
        // null and the GetComponent call throws.
        heroSprite = transform.Find("ShowHeroDescription/HeroSprite").GetComponent<UISprite>();
        mageSprite = transform.Find("ShowMageDescription/MageSprite").GetComponent<UISprite>();

        lockHeroSprite = transform.Find("LockHeroSprite").GetComponent<UISprite>();
        lockMageSprite = transform.Find("LockMageSprite").GetComponent<UISprite>();

        coinHeroLabel = transform.Find("CoinHeroLabel").GetComponent<UILabel>();
        coinHeroSprite = transform.Find("CoinHeroSprite").GetComponent<UISprite>();

        coinMageLabel = transform.Find("CoinMageLabel").GetComponent<UILabel>();
        coinMageSprite = transform.Find("CoinMageSprite").GetComponent<UISprite>();

        unlockHeroButton = transform.Find("UnlockHeroButton").GetComponent<UIButton>();
        unlockMageButton = transform.Find("UnlockMageButton").GetComponent<UIButton>();

        continueButton = transform.Find("ContinueButton").GetComponent<UIImageButton>();

        descriptionLabel = CharacterDescription.transform.Find("Description").GetComponent<UILabel>();
        headLabel = CharacterDescription.transform.Find("Head/HeadLabel").GetComponent<UILabel>();

        //init
        PlayerPrefs.SetInt(HERO_UNLOCKED_KEY_PREFIX + 0, 1);
        PlayerPrefs.SetInt(MAGE_UNLOCKED_KEY_PREFIX + 0, 1);

        // Index 0 of both lists was just marked unlocked, so the default pair is always playable;
        // this call must come after all the widget lookups above, because it shows and hides them.
        CheckCanContinue();
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Maps elapsed time to frames 1 to 4: timer 0.25 gives ceil(2.5) = 3, and 0.41 gives 5,
        // which is over 4, so the timer resets and frame 1 is shown.
        int count = Mathf.CeilToInt(timer / interval);
        if (count > 4)
        {
            timer = 0;
            count = 1;
        }

        // Builds names such as "Hero2_3" for hero 2, frame 3, so the atlas needs four sprites per
        // character.
        heroSprite.spriteName = "Hero" + currentHero + "_" + count;
        mageSprite.spriteName = "Mage" + currentMage + "_" + count;
    }

    public void NextHero()
    {
        // Past the last hero, 5, it wraps to 0; BackHero wraps 0 to 5 the other way.
        currentHero++;
        if (currentHero > 5)
        {
            currentHero = 0;
        }
        CheckCanContinue();
    }

    public void BackHero()
    {
        currentHero--;
        if (currentHero < 0)
        {
            currentHero = 5;
        }

        CheckCanContinue();
    }

    public void NextMage()
    {
        // Seven mages, so 6 wraps to 0 here, and BackMage wraps 0 to 6.
        currentMage++;
        if (currentMage > 6)
        {
            currentMage = 0;
        }
        CheckCanContinue();
    }

    public void BackMage()
    {
        currentMage--;
        if (currentMage < 0)
        {
            currentMage = 6;
        }
        CheckCanContinue();
    }

    public void UnlockHero()
    {
        // Hero 5 is not sold for coins; this only starts the store purchase, and the unlock is
        // written later by BoughtDarkCrusher.
        if(currentHero == 5)
        {
            SoomlaManager.BuyDarkCrusher();
            return;
        }
        // The unlock flag is written only if CoinManager.Buy reports success; on failure the
        // coin-pack panel is opened through MainMenu.instance, so a MainMenu must be in the scene.
        if (CoinManager.Buy(getHeroPrice(currentHero)))
        {
            NGUITools.PlaySound(purchaseClip);
            PlayerPrefs.SetInt(HERO_UNLOCKED_KEY_PREFIX + currentHero, 1);
            CheckCanContinue();
        }
        else
        {
            MainMenu.instance.OpenBuyMoreCoin();
        }
    }

    public void UnlockMage()
    {
        // Mage 4 is the real-money mage, with its unlock finished by BoughtDarkMerlin, just as
        // hero 5 is handled in UnlockHero.
        if (currentMage == 4)
        {
            SoomlaManager.BuyDarkMerlin();
            return;
        }
        if (CoinManager.Buy(getMagePrice(currentMage)))
        {
            NGUITools.PlaySound(purchaseClip);
            PlayerPrefs.SetInt(MAGE_UNLOCKED_KEY_PREFIX + currentMage, 1);
            CheckCanContinue();
        }
        else
        {
            MainMenu.instance.OpenBuyMoreCoin();
        }
        
    }

    /// <summary>
    /// Completes the real-money hero purchase by flagging hero 5 directly, not currentHero, so it
    /// stays correct even if the player browsed away while the purchase was open.
    /// </summary>
    public void BoughtDarkCrusher()
    {
        NGUITools.PlaySound(purchaseClip);
        PlayerPrefs.SetInt(HERO_UNLOCKED_KEY_PREFIX + 5, 1);
        CheckCanContinue();
    }

    /// <summary>
    /// Same as BoughtDarkCrusher, for mage 4.
    /// </summary>
    public void BoughtDarkMerlin()
    {
        NGUITools.PlaySound(purchaseClip);
        PlayerPrefs.SetInt(MAGE_UNLOCKED_KEY_PREFIX + 4, 1);
        CheckCanContinue();
    }

    /// <summary>
    /// Activates and tweens in the shared description panel, then fills it for the current hero;
    /// ShowMageDescription reuses the same two labels for mages.
    /// </summary>
    public void ShowHeroDescription()
    {
        NGUITools.SetActive(CharacterDescription.gameObject, true);
        CharacterDescription.GetComponent<UITweener>().Play(true);
        headLabel.text = getHeroHead(currentHero);
        descriptionLabel.text = getHeroDescription(currentHero);
    }

    public void ShowMageDescription()
    {
        NGUITools.SetActive(CharacterDescription.gameObject, true);
        CharacterDescription.GetComponent<UITweener>().Play(true);
        headLabel.text = getMageHead(currentMage);
        descriptionLabel.text = getMageDescription(currentMage);
    }

    /// <summary>
    /// Reads both unlock flags (a missing key counts as locked) and sets every lock widget and the
    /// continue button to match, so it must run after any change to an index or an unlock flag.
    /// </summary>
    private void CheckCanContinue()
    {
        bool hero = PlayerPrefs.GetInt(HERO_UNLOCKED_KEY_PREFIX + currentHero) == 1;
        bool mage = PlayerPrefs.GetInt(MAGE_UNLOCKED_KEY_PREFIX + currentMage) == 1;
        // Only a fully unlocked pair is saved and published to GameManager, so the stored
        // selection never points at a locked character.
        if (hero && mage)
        {
            continueButton.isEnabled = true;

            NGUITools.SetActive(coinHeroLabel.gameObject, false);
            NGUITools.SetActive(coinHeroSprite.gameObject, false);

            NGUITools.SetActive(coinMageLabel.gameObject, false);
            NGUITools.SetActive(coinMageSprite.gameObject, false);

            NGUITools.SetActive(lockHeroSprite.gameObject, false);
            NGUITools.SetActive(lockMageSprite.gameObject, false);
            NGUITools.SetActive(unlockHeroButton.gameObject, false);
            NGUITools.SetActive(unlockMageButton.gameObject, false);

            PlayerPrefs.SetInt(HERO_SELECTED_KEY, currentHero);
            PlayerPrefs.SetInt(MAGE_SELECTED_KEY, currentMage);
            GameManager.HeroNum = currentHero;
            GameManager.MageNum = currentMage;
        }
        else
        {
            continueButton.isEnabled = false;

            // Each side is handled on its own, so an unlocked hero hides its lock widgets even
            // while the mage is still locked.
            if (!hero)
            {
                NGUITools.SetActive(coinHeroLabel.gameObject, true);
                NGUITools.SetActive(coinHeroSprite.gameObject, true);
                NGUITools.SetActive(lockHeroSprite.gameObject, true);
                NGUITools.SetActive(unlockHeroButton.gameObject, true);

                // The coin price is written first; for hero 5 it is then replaced with the money
                // price and the coin icon is hidden.
                coinHeroLabel.text = "" + getHeroPrice(currentHero);

                if(currentHero == 5)
                {
                    coinHeroLabel.text = "4.99$";
                    NGUITools.SetActive(coinHeroSprite.gameObject, false);
                }
                
            }
            else
            {
                NGUITools.SetActive(coinHeroLabel.gameObject, false);
                NGUITools.SetActive(coinHeroSprite.gameObject, false);
                NGUITools.SetActive(lockHeroSprite.gameObject, false);
                NGUITools.SetActive(unlockHeroButton.gameObject, false);
            }

            if (!mage)
            {
                NGUITools.SetActive(coinMageLabel.gameObject, true);
                NGUITools.SetActive(coinMageSprite.gameObject, true);
                NGUITools.SetActive(lockMageSprite.gameObject, true);
                NGUITools.SetActive(unlockMageButton.gameObject, true);

                coinMageLabel.text = "" + getMagePrice(currentMage);

                // Mage 4 gets the same money-price label as hero 5, and its coin price of 0 is
                // never shown.
                if (currentMage == 4)
                {
                    coinMageLabel.text = "4.99$";
                    NGUITools.SetActive(coinMageSprite.gameObject, false);
                }
            }
            else
            {
                NGUITools.SetActive(coinMageLabel.gameObject, false);
                NGUITools.SetActive(coinMageSprite.gameObject, false);
                NGUITools.SetActive(lockMageSprite.gameObject, false);
                NGUITools.SetActive(unlockMageButton.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Display names by index, with an empty string for any index outside 0 to 5.
    /// </summary>
    private string getHeroHead(int i)
    {
        switch (i)
        {
            case 0:
                return "Rocky";
            case 1:
                return "Matty";
            case 2:
                return "Oliver";
            case 3:
                return "Nero";
            case 4:
                return "Aella";
            case 5:
                return "Dark Crusher";

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Mage names for indices 0 to 6; outside that range it returns an empty string.
    /// </summary>
    private string getMageHead(int i)
    {
        switch (i)
        {
            case 0:
                return "Freya";
            case 1:
                return "Mohana";
            case 2:
                return "Luna";
            case 3:
                return "Merlin";
            case 4:
                return "Dark Merlin";
            case 5:
                return "Rary";
            case 6:
                return "Annika";

            default:
                return string.Empty;
        }
    }

    private string getHeroDescription(int i)
    {
        switch (i)
        {
            case 0:
                return "Default character";
            case 1:
                return "20% chance to dodge a bullet.";
            case 2:
                return "20% chance of every parry to return damage to Tower.";
            case 3:
                return "- Get 'Magic Barrier' every 15 combos.\n- 20% chance to block himself and wizard from a bullet.";
            case 4:
                return "- Get 'Hand of fire' every 20 Combos.\n- 10% chance of every parry to launch her Magic Energy to damage Tower.";
            case 5:
                return "- Destroy any bullet in one attack.\n- 15% chance of every parry to destroy all bullets and damage Tower.";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Ability text per mage index, with an empty string outside 0 to 6.
    /// </summary>
    private string getMageDescription(int i)
    {
        switch (i)
        {
            case 0:
                return "Default character";
            case 1:
                return "Earn extra 20% of coins you collected from a battle.";
            case 2:
                return "Shoot her magic power to damage Tower every 30 seconds";
            case 3:
                return "Use 'Gigantic Explosion' every 20 seconds.";
            case 4:
                return "Call the fully charged Magic Ball when you get 10 combos";
            case 5:
                return "Give you a second chance in every battle";
            case 6:
                return "At least 2 hits can damage her";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Coin prices for heroes 1 to 4; 0 falls to the default because it is always unlocked, and 5
    /// falls there because it is sold for money.
    /// </summary>
    private int getHeroPrice(int i)
    {
        switch (i)
        {
            case 1: return 3000;
            case 2:
                return 15000;
            case 3:
                return 25000;
            case 4:
                return 100000;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Mage 0 and mage 4 fall to the default 0 for the same reasons as hero 0 and hero 5; note the
    /// prices are not ordered by index.
    /// </summary>
    private int getMagePrice(int i)
    {
        switch (i)
        {
            case 1:
                return 5000;
            case 2:
                return 100000;
            case 3:
                return 50000;
            case 5:
                return 7000;
            case 6:
                return 15000;
            default:
                return 0;
        }
    }
}
