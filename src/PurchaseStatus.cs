/*
 * Shows purchase progress UI. StartPurchase shows the processing object and PurchaseCanceled hides
 * both objects. PurchaseSuccess swaps to the success object, which Update hides again once 2
 * seconds have passed.
 */
using UnityEngine;

public class PurchaseStatus : MonoBehaviour {

	public static PurchaseStatus instance;

	public GameObject processing;
	public GameObject success;
	private float timer;
	private bool isSuccessing;

	// Use this for initialization

	void Awake () {
		instance = this;
		isSuccessing = false;
		timer = Time.realtimeSinceStartup;
	}

	void Start () {

	}

	void Update () {
		// Real time since startup ignores Time.timeScale, so the 2-second delay also passes while
		// the time scale is 0.
		if(isSuccessing && Time.realtimeSinceStartup - timer > 2) {
			timer = 0;
			isSuccessing = false;
			NGUITools.SetActive(processing, false);
			NGUITools.SetActive(success, false);
		}
	}

	public void StartPurchase () {
		Debug.Log ("###@@@ StartPurchase");
		NGUITools.SetActive(processing, true);
		NGUITools.SetActive(success, false);
		Debug.Log ("###@@@ StartPurchase End");
	}

	public void PurchaseCanceled () {
		Debug.Log ("###@@@ PurchaseCanceled");
		NGUITools.SetActive(processing, false);
		NGUITools.SetActive(success, false);
		Debug.Log ("###@@@ PurchaseCanceled End");
	}

	public void PurchaseSuccess () {
		Debug.Log ("###@@@ PurchaseSuccess");
		NGUITools.SetActive(processing, false);
		NGUITools.SetActive(success, true);
		isSuccessing = true;
		timer = Time.realtimeSinceStartup;
		Debug.Log ("###@@@ PurchaseSuccess End");
	}

}
