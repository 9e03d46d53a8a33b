/*
 * Holds battle-wide state. Awake sets static start settings, and other scripts poll the flags
 * isGameEnd, isChangingEnemy, isTutorial and isStarting. A defeat ends the game at once. A timeout
 * first shows timesUp, and Update ends the game 2 seconds later. Both paths reach
 * GameNGUI.SetGameLose. DoSaveMe clears isGameEnd again after a revive.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public static GameManager instance;
	
    public static int startEnemyNum;
    public static int round;
	
	private static int SaveMeCount;
	public static int HeroNum;
	public static int MageNum;
	public static bool hasMage5;
	private float startTimer;
	
	public GameObject timesUp;
	private bool isTimeUp;
	private float timeUpTimer;
	void Awake()
    {
        startEnemyNum = 1;
        round = 1;
 
        instance = this;
		// Level 3 runs the tutorial. In any other level the skipTower3 preference is read and then
		// reset, so it raises startEnemyNum to 10 for one load only. EnemyManager.Start reads that
		// value.
		if(Application.loadedLevel == 3) {
			isTutorial = true;
		}
		else {
			isTutorial = false;
			if(PlayerPrefs.GetInt("skipTower3") == 1) {
				startEnemyNum = 10;
				PlayerPrefs.SetInt("skipTower3", 0);
			}
		}
		if(Application.loadedLevel == 2) {
			// Only level 2 sets isStarting. DoStartGame clears it.
			isStarting = true;
			startTimer = 0;
		}
		isGameEnd = false;
		// The number of hearts that GameNGUI.SaveMeYes charges for one revive.
		SaveMeCount = 1;
		towerDestroyedThisRound = 0;
		hasMage5 = false;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	private int towerDestroyedThisRound;
	
	public bool isGameEnd{ get; private set; }
	public bool isChangingEnemy{ get; private set; }
	public bool isTutorial{ get; private set; }
	public bool isStarting{ get; private set; }
	
	public static int GetSaveMeHeart() {
		return SaveMeCount;
	}
	
	// Update is called once per frame
	void Update () {
		if(isStarting && startTimer <= 4) {
			startTimer += Time.deltaTime;
		}
		if(isTimeUp) {
			timeUpTimer += Time.deltaTime;
			// The flag and timer are reset after EndGame, so a timeout ends the game only once.
			if(timeUpTimer > 2) {
				NGUITools.SetActive(timesUp, false);
				EndGame();
				isTimeUp = false;
				timeUpTimer = 0;
			}
			
		}
	}
	
	public void DoStartGame() {
		isStarting = false;
		if(ShopManager.isMegaBall()) {
			WizardControl.instance.UpgradeBallToMax();
		}
	}
	
	public void EndGameDefeat() {
		EndGame();
	}
	
	public void EndGameTimeOut() {
		NGUITools.SetActive(timesUp, true);
		isTimeUp = true;
	}
	
	private void EndGame() {
		GameNGUI.instance.SetGameLose();
        isGameEnd = true;      
	}
	
	public void EnemyDefeat() {
		isChangingEnemy = true;
	}
	
	public void EnemyReady() {
		isChangingEnemy = false;
	} 
	
	public void DoSaveMe() {
		// Clears only the end flag. The lose screens are hidden through GameNGUI.
		isGameEnd = false;
	}
	
	public void AddTowerDestroyed() {
		towerDestroyedThisRound++;
	}
	
	public int GetTowerDestroyedThisRound() {
		return towerDestroyedThisRound;
	}
}
