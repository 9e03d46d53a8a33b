/*
 * Counts a round down from TimeInRound seconds and draws it as three digit sprites (minutes, tens
 * of seconds, units of seconds) cut from a 5×2 digit atlas. Update ticks only while GameManager
 * reports no start, enemy change or game end. Once the count reaches zero, UpdateTimer ends the
 * game by time-out. RestartGame and ChangeEnemy both rerun Start to refill the clock.
 */
using UnityEngine;

public class CountDownManager : MonoBehaviour {
	public static CountDownManager instance;
	public GameObject CountDownTimer;
	GameObject lTimer;
	GameObject mTimer;
	GameObject rTimer;
	float timer;
	public int TimeInRound = 180;
	void Awake()
	{
		instance = this;
		// The digit objects are found by child name, so CountDownTimer must be assigned before
		// Awake runs.
		lTimer = CountDownTimer.transform.Find("timeL").gameObject;
		mTimer = CountDownTimer.transform.Find("timeM").gameObject;
		rTimer = CountDownTimer.transform.Find("timeR").gameObject;
	}
	// Use this for initialization
	void Start () {
		timer = TimeInRound;
		UpdateTimer();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.instance.isGameEnd || GameManager.instance.isChangingEnemy || GameManager.instance.isStarting)
		{
			return;
		}
		
		timer -= Time.deltaTime;
		UpdateTimer();
	}
	void UpdateTimer()
	{
		// Ceil keeps the display on the next whole second: timer 125.3 gives t 126, m 2, s 6, s_l
		// 0, s_r 6.
		int t = Mathf.CeilToInt(timer);
		int m = t/60;
		int s = t - m * 60;
		int s_r = s%10;
		int s_l = s / 10;
		
		// ComboManager maps a digit to an atlas column u and row v. Rows count from the top, so
		// the y offset is flipped: row 1 of 2 gives offset y 0.
		int tileX = 5;
		int tileY = 2;
		Vector2 tileScale =  new Vector2(1.0f/tileX, 1.0f/tileY);
		int u = ComboManager.instance.GetUIndex(s_r);
		int v = ComboManager.instance.GetVIndex(s_r);
		Vector2 tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
		rTimer.renderer.material.SetTextureOffset("_MainTex", tileOffset);
		rTimer.renderer.material.SetTextureScale("_MainTex", tileScale);
		u = ComboManager.instance.GetUIndex(s_l);
		v = ComboManager.instance.GetVIndex(s_l);
		tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
		mTimer.renderer.material.SetTextureOffset("_MainTex", tileOffset);
		mTimer.renderer.material.SetTextureScale("_MainTex", tileScale);
		
		lTimer.SetActive(true);
		u = ComboManager.instance.GetUIndex(m);
		v = ComboManager.instance.GetVIndex(m);
		tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
		lTimer.renderer.material.SetTextureOffset("_MainTex", tileOffset);
		lTimer.renderer.material.SetTextureScale("_MainTex", tileScale);
		
		if (timer <= 0)
		{
			GameManager.instance.EndGameTimeOut();
			return;
		}
	}
	public void RestartGame()
	{
		Start();
	}
	public void ChangeEnemy()
	{
		Start();
	}
}
