/*
 * Drives the main menu: the saved sound and tutorial settings, shop tabs, coin-pack purchases,
 * social and leaderboard buttons, and the move into a game. Tapping the object named "button"
 * starts a two-second fade to white, driven by Update, and then loads scene 3 when the tutorial
 * setting is on or scene 2 when it is off. PlayGame goes to the same scenes without the fade. The
 * "soundKey" and "tutorial" prefs use 0 for on and 1 for off, so a fresh install starts with sound
 * and tutorial both on.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Transparent white, so the fade changes only alpha and never tints the overlay.
    /// </summary>
    private Color clear = new Color(1, 1, 1, 0);

    /// <summary>
    /// Length of the fade in seconds; whiteTimer counts up to it once toPlay is set.
    /// </summary>
    private float whiteTime = 2;
    private bool toPlay;

    private GameObject white;
    private float whiteTimer;
    public static MainMenu instance;

    public UISprite soundOnButton;
    public UISprite soundOffButton;

    public UISprite tutorialOnButton;
    public UISprite tutorialOffButton;

    //facebook
    private string fbpage = "fb://profile/100000000000000";
    private string fbpage2 = "http://www.facebook.com/examplegamepage";

	public UIToggle englishToggle;
	public UIToggle thaiToggle;
    public UISprite magicSkillButton;
    public UISprite specialSkillButton;

    public UISprite extraButton;

    public GameObject shopActiveSkill;
    public GameObject shopPassiveSkill;
    public GameObject shopExtra;
    public GameObject moreCoinGroup;

    public GameObject loading;

    public AudioClip purchaseClip;

    public GameObject friendsButton;
    public GameObject noAdsButton;

    void Awake()
    {
        instance = this;
        // Muting happens in Awake, before Start, so no sound plays on the first frame when sound
        // was turned off.
        if (PlayerPrefs.GetInt("soundKey", 0) == 1)
        {
            AudioListener.volume = 0;
            NGUITools.soundVolume = 0;
        }
    }

    private void Start()
    {
        whiteTimer = 0;
        toPlay = false;

        CoinManager.UpdateCoinFixBar();

        InitSetting();

        NGUITools.SetActive(friendsButton, false);

        CheckRemoveNoAds();
    }

    private void Update()
    {
        // Once the fade starts, input is no longer checked, so further taps cannot spawn a second
        // overlay.
        if (toPlay)
        {
            ToPlay();
        }
        else
        {
            if (InputManager.instance.isDown)
            {
                GameObject go = InputManager.instance.GetCurrentGO();
                if (go != null)
                {
                    if (go.name == "button")
                    {
                        toPlay = true;
                        // The overlay prefab is loaded from Resources, so it must exist at
                        // "Prefab/white" and have a renderer, which ToPlay uses.
                        white = Instantiate(Resources.Load("Prefab/white")) as GameObject;
                    }
                }
            }
        }
        
    }

    public void CheckRemoveNoAds()
    {
        if (AdsManager.isNoAds())
        {
            NGUITools.SetActive(noAdsButton, false);
        }
    }

    private void ToPlay()
    {
        // The colour is set before whiteTimer grows, so the first frame is fully clear; at
        // whiteTimer 1 the alpha is 0.5, and Lerp clamps t at 1.
        white.renderer.material.color = Color.Lerp(clear, Color.white, whiteTimer / whiteTime);

        whiteTimer += Time.deltaTime;
        if (whiteTimer >= whiteTime)
        {
            white.renderer.material.color = Color.white;
            // A missing "tutorial" key reads as 0, so the tutorial scene is the default.
            bool tutorial = (PlayerPrefs.GetInt("tutorial") == 0);

            if (tutorial)
            {
                Application.LoadLevel(3);
            }
            else
            {
                Application.LoadLevel(2);
            }
        }
    }

    public void RestorePurchase()
    {
        SoomlaManager.RestorePurchase();
    }
    
    public void LikeUs()
    {
        Application.OpenURL(fbpage);
    }

    public void NoAds()
    {
        SoomlaManager.BuyNoAds();
    }

    public void ShowLeaderboard()
    {
        LeaderboardManager.ShowLeaderboardUI();
    }

    /// <summary>
    /// Sprite suffix 1 marks the lit half of an on/off pair; both volumes are set so Unity audio
    /// and NGUI sounds stay in step.
    /// </summary>
    public void SoundOn()
    {
        soundOnButton.spriteName = "Button_On1";
        soundOffButton.spriteName = "Button_Off2";
        AudioListener.volume = 1;
        NGUITools.soundVolume = 1;

        PlayerPrefs.SetInt("soundKey", 0);
    }

    public void SoundOff()
    {
        soundOnButton.spriteName = "Button_On2";
        soundOffButton.spriteName = "Button_Off1";
        AudioListener.volume = 0;
        NGUITools.soundVolume = 0;

        PlayerPrefs.SetInt("soundKey", 1);
    }

    /// <summary>
    /// Only the pref changes here; it takes effect the next time ToPlay or PlayGame reads it.
    /// </summary>
    public void TutorialOn()
    {
        tutorialOnButton.spriteName = "Button_On1";
        tutorialOffButton.spriteName = "Button_Off2";

        PlayerPrefs.SetInt("tutorial", 0);
    }

    public void TutorialOff()
    {
        tutorialOnButton.spriteName = "Button_On2";
        tutorialOffButton.spriteName = "Button_Off1";

        PlayerPrefs.SetInt("tutorial", 1);
    }

    private void InitSetting()
    {
        // Brings the toggle sprites in line with the prefs, using the same defaults of 0 that
        // Awake and ToPlay read.
        if(PlayerPrefs.GetInt("soundKey", 0) == 0)
        {
            soundOnButton.spriteName = "Button_On1";
            soundOffButton.spriteName = "Button_Off2";
        }
        else
        {
            soundOnButton.spriteName = "Button_On2";
            soundOffButton.spriteName = "Button_Off1";
        }

        if (PlayerPrefs.GetInt("tutorial", 0) == 0)
        {
            tutorialOnButton.spriteName = "Button_On1";
            tutorialOffButton.spriteName = "Button_Off2";
        }
        else
        {
            tutorialOnButton.spriteName = "Button_On2";
            tutorialOffButton.spriteName = "Button_Off1";
        }
    }

    /// <summary>
    /// Raises the chosen tab to y 455 and drops the others to 461, gives it the "1" sprite, and
    /// shows only its panel; SpecialSkill and Extra repeat this pattern for their own tabs.
    /// </summary>
    public void MagicSkill()
    {
        Vector3 pos = magicSkillButton.transform.parent.localPosition;
        pos.y = 455;
        magicSkillButton.transform.parent.localPosition = pos;

        pos = specialSkillButton.transform.parent.localPosition;
        pos.y = 461;
        specialSkillButton.transform.parent.localPosition = pos;

        pos = extraButton.transform.parent.localPosition;
        pos.y = 461;
        extraButton.transform.parent.localPosition = pos;

        magicSkillButton.spriteName = "ShopMenu_Magicskill1";
        specialSkillButton.spriteName = "ShopMenu_Specialskill2";
        extraButton.spriteName = "ShopMenu_Extra2";

        NGUITools.SetActive(shopActiveSkill, true);
        NGUITools.SetActive(shopPassiveSkill, false);
        NGUITools.SetActive(shopExtra, false);
    }

    public void SpecialSkill()
    {
        Vector3 pos = magicSkillButton.transform.parent.localPosition;
        pos.y = 461;
        magicSkillButton.transform.parent.localPosition = pos;

        pos = specialSkillButton.transform.parent.localPosition;
        pos.y = 455;
        specialSkillButton.transform.parent.localPosition = pos;

        pos = extraButton.transform.parent.localPosition;
        pos.y = 461;
        extraButton.transform.parent.localPosition = pos;

        magicSkillButton.spriteName = "ShopMenu_Magicskill2";
        specialSkillButton.spriteName = "ShopMenu_Specialskill1";
        extraButton.spriteName = "ShopMenu_Extra2";

        NGUITools.SetActive(shopActiveSkill, false);
        NGUITools.SetActive(shopPassiveSkill, true);
        NGUITools.SetActive(shopExtra, false);
    }

    public void Extra()
    {
        Vector3 pos = magicSkillButton.transform.parent.localPosition;
        pos.y = 461;
        magicSkillButton.transform.parent.localPosition = pos;

        pos = specialSkillButton.transform.parent.localPosition;
        pos.y = 461;
        specialSkillButton.transform.parent.localPosition = pos;

        pos = extraButton.transform.parent.localPosition;
        pos.y = 455;
        extraButton.transform.parent.localPosition = pos;

        magicSkillButton.spriteName = "ShopMenu_Magicskill2";
        specialSkillButton.spriteName = "ShopMenu_Specialskill2";
        extraButton.spriteName = "ShopMenu_Extra1";

        NGUITools.SetActive(shopActiveSkill, false);
        NGUITools.SetActive(shopPassiveSkill, false);
        NGUITools.SetActive(shopExtra, true);
    }

    public void PlayGame()
    {
        // Shows the loading widget before the blocking LoadLevel call, so it is visible during the
        // scene switch.
        NGUITools.SetActive(loading, true);

        bool tutorial = (PlayerPrefs.GetInt("tutorial") == 0);

        if (tutorial)
        {
            Application.LoadLevel(3);
        }
        else
        {
            Application.LoadLevel(2);
        }
    }

    public void OpenBuyMoreCoin()
    {
        NGUITools.SetActive(moreCoinGroup, true);
        moreCoinGroup.GetComponent<UITweener>().Play(true);
    }

    public void DoBuyCoin(GameObject go)
    {
        // The pack number comes from the parent object's name, so each buy button's parent must be
        // named with an integer, or int.Parse throws.
        int pack = int.Parse(go.transform.parent.name);

        SoomlaManager.BuyCoinPack(pack);
    }

    public void BoughtCoinPack(int pack)
    {
        NGUITools.PlaySound(purchaseClip);

        // Packs 1 to 5 add from 30000 up to 2000000 coins; any other number still plays the
        // purchase sound but adds nothing.
        if (pack == 1)
        {
            CoinManager.AddCoin(30000);
        }
        if (pack == 2)
        {
            CoinManager.AddCoin(80000);
        }
        if (pack == 3)
        {
            CoinManager.AddCoin(350000);
        }
        if (pack == 4)
        {
            CoinManager.AddCoin(900000);
        }
        if (pack == 5)
        {
            CoinManager.AddCoin(2000000);
        }
    }
}
