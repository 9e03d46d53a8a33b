/*
 * Startup scene script that caps the frame rate at 60 and loads scene 1 once, after 0.1 seconds.
 */
using UnityEngine;

public class Unity : MonoBehaviour {

	
	bool isAlreadyTogoMain ;
	float timeUse ;
	
	void Start () {

		Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	void Update () {


		timeUse = timeUse + Time.deltaTime;
		if(timeUse >= 0.1f && isAlreadyTogoMain == false)
		{
			isAlreadyTogoMain = true;
			Application.LoadLevel(1);
		}
	}
}
