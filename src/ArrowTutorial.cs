/*
 * Moves the object back and forth in a repeating cycle: out along translate over 0.3 s, back over
 * 0.12 s, then held at pointPosition for 0.12 s before the timer restarts.
 */
using UnityEngine;

public class ArrowTutorial : MonoBehaviour {
	const float timeOut = 0.3f;
	const float timeIn = 0.12f;
	const float timeStay = 0.12f;
	float timer;
	Vector3 pointPosition = new Vector3(-3.5f,1.25f,-5f); 
	Vector3 translate = new Vector3(0.35f,0,0);

	// Use this for initialization
	void Start () {
		timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if (timer < timeOut) {
			transform.position = Vector3.Lerp(pointPosition, pointPosition + translate, timer / timeOut );
		} else if (timer < timeOut + timeIn) {
			transform.position = Vector3.Lerp(pointPosition + translate, pointPosition, (timer-timeOut) / timeIn );
		} else if (timer < timeOut + timeIn + timeStay) {
			transform.position = pointPosition;
		} else {
			// The reset happens only here, so each cycle spends one extra frame at its last
			// position before the motion starts again.
			timer = 0f;
		}
	}
	
	public void SetPointPosition(Vector3 newPosition) {
		pointPosition = newPosition;
	}
}
