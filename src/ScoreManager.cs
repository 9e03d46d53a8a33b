/*
 * Keeps the round's score and writes it to a GUIText every frame. AttackEnemy adds the charge
 * level, DestroyEnemy adds 50, Combo20 adds 10 and Defend adds 1.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

	public GUIText scoreText;

	private int score;

	public static ScoreManager instance;

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		scoreText.text = "Score : "+score;
	}

	public void AttackEnemy(int chargeLevel) {
		score += chargeLevel;
	}

	public void DestroyEnemy () {
		score += 50;
	}

	public void Combo20 () {
		score += 10;
	}

	public void Defend () {
		score += 1;
	}

	public int GetScore () {
		return score;
	}
}
