using UnityEngine;

public class TowerCounter : MonoBehaviour {

	public UILabel towerText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites the label every frame from the current round's count.
		towerText.text = ""+GameManager.instance.GetTowerDestroyedThisRound();
	}

}
