/*
 * Awake converts each atlas piece's pixel rectangle in a 2550×5000 texture into UV scale and
 * offset, keyed by child name. Start applies these to matching children that have a renderer and
 * then hides the panels. In the lose flow, GameManager's EndGame calls SetGameLose. A 5 second
 * countdown follows, ending in either SaveMeYes, which revives, or SaveMeNo, which shows LoseGUI.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The battle HUD: places the atlas pieces on the GUI buttons, shows the bars and mission pop-ups,
/// runs pause, the save-me countdown after a loss, and the lose screen. Buttons reach the public
/// handlers through UIButtonMessage.
/// </summary>
public class GameNGUI : MonoBehaviour {
	
	/// <summary>
	/// Keyed by child object name, with values already in UV units. Both tables hold the same
	/// names.
	/// </summary>
	private Hashtable size = new Hashtable();
	private Hashtable offSet = new Hashtable();

    public static GameNGUI instance;
	
	/// <summary>
	/// Pixel dimensions of the atlas that the UV values are computed against.
	/// </summary>
	static float guiWidth = 2550;
	static float guiHeight = 5000;
	
	private bool isGameLose;
	/// <summary>
	/// Seconds left in the save-me countdown. It starts at 5 and is reset to 5 on a revive.
	/// </summary>
	private float saveMeTimer;
	
	private GameObject PauseGUI;
	private GameObject LoseGUI;
	
	private GameObject MissionDetail;
	private GameObject SaveMeGroup;
	
	/// <summary>
	/// The countdown prefab that Resume shows over the pause screen.
	/// </summary>
	public GameObject resumeNumber;
	// Full width of each bar, taken the first time the bar is set.
	private Hashtable barWidth = new Hashtable();
	// Seconds a mission pop-up stays on screen.
	private float missionTimer;
	
	void Awake () {
        instance = this;
		PauseGUI = transform.Find("PauseGUI").gameObject;
		LoseGUI = transform.Find("LoseGUI").gameObject;
		
		// These two children may be absent, and the fields then stay null.
		if(transform.Find("missiondetail") != null) {
			MissionDetail = transform.Find("missiondetail").gameObject;
		}
		if(transform.Find("savemegroup") != null) {
			SaveMeGroup = transform.Find("savemegroup").gameObject;
		}
		isGameLose = false;
		saveMeTimer = 5;
		
		//Add new Image into here
		////Size
		AddToSize("bar", new Vector2(1420,170));
		AddToSize("pause", new Vector2(140,110));
		AddToSize("pause2", new Vector2(140,110));
		AddToSize("hpplayer", new Vector2(560,30));
		AddToSize("hpenemy", new Vector2(560,30));
		AddToSize("chargeframe", new Vector2(460,30));
		AddToSize("charge", new Vector2(460,30));
		AddToSize("chargebg", new Vector2(460,30));
		AddToSize("resumebutton", new Vector2(510,140));
		AddToSize("resumebutton2", new Vector2(510,140));
		AddToSize("restartbutton", new Vector2(510,140));
		AddToSize("restartbutton2", new Vector2(510,140));
		AddToSize("playagainbutton", new Vector2(510,140));
		AddToSize("mainmenubutton", new Vector2(510,140));
		AddToSize("mainmenubutton2", new Vector2(510,140));
		AddToSize("shopbutton", new Vector2(510,140));
		AddToSize("missionbg", new Vector2(1420,400));
		AddToSize("missiontext", new Vector2(280,60));
		AddToSize("pausebg", new Vector2(1420,960));
		AddToSize("pauselogo", new Vector2(570,170));
		AddToSize("scorebg", new Vector2(560,310));
		AddToSize("coin", new Vector2(80,80));
		AddToSize("time", new Vector2(80,80));
		AddToSize("barshort", new Vector2(840,180));
		AddToSize("barlong", new Vector2(1420,180));
		AddToSize("imagebg", new Vector2(220,240));
		AddToSize("skipbutton", new Vector2(280,130));
		AddToSize("checkbox", new Vector2(60,60));
		AddToSize("closebutton", new Vector2(140,110));
		AddToSize("savemebackground", new Vector2(1220,510));
		AddToSize("savemebutton", new Vector2(570,170));
		AddToSize("yesbutton", new Vector2(510,140));
		AddToSize("nobutton", new Vector2(510,140));
		AddToSize("rewardbutton", new Vector2(570,170));
		AddToSize("recenttext", new Vector2(460,250));
		AddToSize("scorecombotext", new Vector2(460,250));
		
		////OffSet
		AddToOffSet("bar", new Vector2(0,310));
		AddToOffSet("pause", new Vector2(1420,250));
		AddToOffSet("pause2", new Vector2(1560,250));
		AddToOffSet("hpplayer", new Vector2(1420,1590));
		AddToOffSet("hpenemy", new Vector2(1420,1590));
		AddToOffSet("chargeframe", new Vector2(1020,2210));
		AddToOffSet("charge", new Vector2(1020,2270));
		AddToOffSet("chargebg", new Vector2(1020,2240));
		AddToOffSet("resumebutton", new Vector2(1420,700));
		AddToOffSet("resumebutton2", new Vector2(1420,840));
		AddToOffSet("restartbutton", new Vector2(1420,980));
		AddToOffSet("restartbutton2", new Vector2(1420,1120));
		AddToOffSet("playagainbutton", new Vector2(1930,980));
		AddToOffSet("mainmenubutton", new Vector2(1420,1260));
		AddToOffSet("mainmenubutton2", new Vector2(1420,1400));
		AddToOffSet("shopbutton", new Vector2(1930,700));
		AddToOffSet("missionbg", new Vector2(0,1670));
		AddToOffSet("missiontext", new Vector2(1020,2330));
		AddToOffSet("pausebg", new Vector2(0,1270));
		AddToOffSet("pauselogo", new Vector2(1220,1840));
		AddToOffSet("scorebg", new Vector2(1420,560));
		AddToOffSet("coin", new Vector2(1790,1748));
		AddToOffSet("time", new Vector2(1900,1480));
		AddToOffSet("barshort", new Vector2(0,3960));
		AddToOffSet("barlong", new Vector2(0,3780));
		AddToOffSet("imagebg", new Vector2(1480,2420));
		AddToOffSet("skipbutton", new Vector2(1980,2180));
		AddToOffSet("checkbox", new Vector2(1360,2330));
		AddToOffSet("closebutton", new Vector2(1700,250));
		AddToOffSet("savemebackground", new Vector2(0,2180));
		AddToOffSet("savemebutton", new Vector2(1220,2010));
		AddToOffSet("yesbutton", new Vector2(0,2320));
		AddToOffSet("nobutton", new Vector2(510,2320));
		AddToOffSet("rewardbutton", new Vector2(1980,170));
		AddToOffSet("recenttext", new Vector2(1420,4390));
		AddToOffSet("scorecombotext", new Vector2(1420,4640));
	}
	
	void Start () {
		// GetComponentsInChildren skips inactive objects by default, so the panels are hidden only
		// after this loop, once their pieces have their UVs.
		Transform[] buttonTransform = gameObject.GetComponentsInChildren<Transform> ();
		for (int i = 0; i < buttonTransform.Length; i ++) {
			GameObject button = buttonTransform[i].gameObject;
			// A name in offSet must also be in size, or unboxing the null entry fails.
			if(button.renderer && offSet[button.name] != null) {
				button.renderer.material.SetTextureOffset ("_MainTex", (Vector2)offSet[button.name]);
				button.renderer.material.SetTextureScale ("_MainTex", (Vector2)size[button.name]);
			}
		}
		
		PauseGUI.SetActive(false);
		LoseGUI.SetActive(false);
		if(MissionDetail != null) {
			MissionDetail.SetActive(false);
		}
		if(transform.Find("missionbg") != null) {
			transform.Find("missionbg").gameObject.SetActive(false);
		}
		if(SaveMeGroup != null) {
			SaveMeGroup.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isGameLose && saveMeTimer>0) {
			// Rounding up shows 5 down to 1. At 4.2 seconds left, for example, secondsLeft is 5 and
			// the countdown shows frame 4 of the 5x2 sheet.
			int secondsLeft = Mathf.CeilToInt(saveMeTimer);
			// Decremented after secondsLeft is read, so the frame shown matches the time at the
			// start of this frame.
			saveMeTimer -= Time.deltaTime;
			SpriteAnimator.AnimateToIndex(SaveMeGroup.transform.Find("countdown").renderer,5, 2, secondsLeft-1);
			if(saveMeTimer <= 0) {
				SaveMeNo();
			}
		}
		
		// One timer serves both pop-ups. Showing either sets it to 3 seconds, and on expiry both
		// are hidden.
		if(missionTimer > 0) {
			missionTimer -= Time.deltaTime;
			if(missionTimer <= 0) {
				MissionDetail.SetActive(false);
				transform.Find("missionbg").gameObject.SetActive(false);
			}
		}
		
		if(InputManager.instance.isDown) {
			GameObject go = InputManager.instance.GetCurrentGO();
			if(go != null) {
			}
		}
	}
	
	//////Add new Image into here
	private void AddToSize(string name, Vector2 pixelSize) {
		// For example, "bar" at 1420×170 pixels gives a scale of (0.557, 0.034).
		size.Add(name, new Vector2(pixelSize.x/guiWidth, (pixelSize.y/guiHeight)));
	}
	
	private void AddToOffSet(string name, Vector2 pixelOffSet) {
		// y is flipped against guiHeight. For example, "bar" at (0, 310) gives (0, 0.938).
		offSet.Add(name, new Vector2(pixelOffSet.x/guiWidth, (guiHeight-pixelOffSet.y)/guiHeight));
	}
	
	public void SetGameLose() {
		isGameLose = true;
		// Reveals the save-me group and starts the countdown in Update.
		SaveMeGroup.SetActive(true);
		SoundManager.instance.LoseGame();
	}
	
	public void SetHPPlayer(float value) {
		SetBar("hpplayer", value);
	}
	
	public void SetHPEnemy(float value) {
		SetBar("hpenemy", value);
	}
	
	public void SetCharge(float value) {
		SetBar("charge", value);
	}
	
	/// <summary>
	/// Shrinks the bar's width to the value, clamped to 0..1.
	/// </summary>
	private void SetBar(string name, float value) {
		Transform bar = transform.Find(name);
		// The width is cached on the first call, so the bar must be at full width then. With a
		// cached width of 2, a value of 0.25 gives 0.5, and 1.5 clamps to give 2.
		if(barWidth[name] == null) {
			barWidth.Add(name, bar.localScale.x);
		}
		bar.localScale = new Vector3((float)barWidth[name] * Mathf.Clamp01(value), bar.localScale.y, bar.localScale.z);
	}
	
	public void ShowUnlockMission() {
		transform.Find("missionbg").gameObject.SetActive(true);
		missionTimer = 3;
	}
	
	public void ShowMissionComplete(string description) {
		MissionDetail.SetActive(true);
		MissionDetail.GetComponentInChildren<UILabel>().text = description;
		missionTimer = 3;
	}
	
	public void Pause() {
		// Stopping scaled time also freezes the deltaTime-based timers in Update.
		Time.timeScale = 0;
		PauseGUI.SetActive(true);
	}
	
	/// <summary>
	/// The countdown sets timeScale back to 1 and calls Resume2.
	/// </summary>
	public void Resume() {
		Instantiate(resumeNumber);
	}
	
	public void Resume2() {
		PauseGUI.SetActive(false);
	}
	
	/// <summary>
	/// Spends the save-me hearts and revives the hero, the mage and the clock; without enough
	/// hearts the countdown goes on.
	/// </summary>
	public void SaveMeYes() {
		// A player with no saved value has 2 hearts. The price comes from GameManager.
		int heartAmount = PlayerPrefs.GetInt("heartAmount", 2);
		if(heartAmount < GameManager.GetSaveMeHeart()) {
			return;
		}
		PlayerPrefs.SetInt("heartAmount", heartAmount - GameManager.GetSaveMeHeart());
		// The timer is reset here so a later loss gets a full countdown again.
		isGameLose = false;
		saveMeTimer = 5;
		SaveMeGroup.SetActive(false);
		GameManager.instance.DoSaveMe();
		CharacterControl.instance.RestartGame();
		WizardControl.instance.RestartGame();
		CountDownManager.instance.RestartGame();
		SoundManager.instance.Revive();
	}
	
	/// <summary>
	/// Shows the lose screen; its RewardManager starts when it is shown.
	/// </summary>
	public void SaveMeNo() {
		// Reached from the button or when the countdown reaches zero.
		isGameLose = false;
		SaveMeGroup.SetActive(false);
		LoseGUI.SetActive(true);
	}
	
	public void Restart() {
		// timeScale is restored before loading, so leaving from the pause screen does not freeze
		// the next scene.
		Time.timeScale = 1;
		Application.LoadLevel(2);
	}
	
	public void MainMenu() {
		Time.timeScale = 1;
		Application.LoadLevel(1);
	}
}
