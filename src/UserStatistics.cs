/*
 * Keeps the best tower, score and combo in PlayerPrefs and shows them on three labels. The static
 * setters store a value only when it beats the stored one, and labels change only when
 * SetBestStatText runs.
 */
using UnityEngine;

public class UserStatistics : MonoBehaviour
{
	public const string TOWER_STAT_KEY = "towerBestStat";
	public const string SCORE_STAT_KEY = "scoreBestStat";
	public const string COMBO_STAT_KEY = "comboBestStat";
	
	public UILabel towerText;
	public UILabel scoreText;
	public UILabel comboText;
	
	public static UserStatistics instance;
	
	void Awake ()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		SetBestStatText();
	}
	
	/// <summary>
	/// An unassigned label is skipped with a warning; the others still update.
	/// </summary>
	public void SetBestStatText()
	{
		if(towerText != null)
		{
			towerText.text = "" + PlayerPrefs.GetInt(TOWER_STAT_KEY, 0);
		}
		else
		{
			Debug.LogWarning("Cannot find Best Tower Text");
		}
		
		if(comboText != null)
		{
			comboText.text = "" + PlayerPrefs.GetInt(COMBO_STAT_KEY, 0);
		}
		else
		{
			Debug.LogWarning("Cannot find Best Combo Text");
		}
		
		if(scoreText != null)
		{
			scoreText.text = "" + PlayerPrefs.GetInt(SCORE_STAT_KEY, 0);
		}
		else
		{
			Debug.LogWarning("Cannot find Best Score Text");
		}
	}
	
	/// <summary>
	/// The default is 0, so zero or negative values are never stored; equal values leave the entry
	/// untouched.
	/// </summary>
	public static void SetBestTower(int newValue)
	{
		int oldValue = PlayerPrefs.GetInt(TOWER_STAT_KEY, 0);
		if(newValue > oldValue)
		{
			PlayerPrefs.SetInt(TOWER_STAT_KEY, newValue);
		}
	}
	
	public static void SetBestScore(int newValue)
	{
		int oldValue = PlayerPrefs.GetInt(SCORE_STAT_KEY, 0);
		if(newValue > oldValue)
		{
			PlayerPrefs.SetInt(SCORE_STAT_KEY, newValue);
		}
	}
	
	public static void SetBestCombo(int newValue)
	{
		int oldValue = PlayerPrefs.GetInt(COMBO_STAT_KEY, 0);
		if(newValue > oldValue)
		{
			PlayerPrefs.SetInt(COMBO_STAT_KEY, newValue);
		}
	}
}
