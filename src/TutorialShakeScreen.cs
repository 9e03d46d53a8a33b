/*
 * Shakes this object's position randomly for a fixed time after ShakeScreen is called, then puts
 * it back where it was at Start.
 */
using UnityEngine;

public class TutorialShakeScreen : MonoBehaviour 
{
	private bool isShake;
	
	private Vector3 startPosition;
	private float timer;
	private readonly float shakeTime = 2.0f;
	
	// Use this for initialization
	void Start () 
	{
		isShake = false;
		startPosition = transform.position;
		timer = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isShake)
		{
			// Each frame picks a new offset of up to 0.2 on x and y around startPosition, so any
			// other movement of this object during the shake is overwritten.
			transform.position = startPosition + new Vector3(Random.Range(-0.2f,0.2f),Random.Range(-0.2f,0.2f));
			timer += Time.deltaTime;
			if(timer > shakeTime)
			{
				isShake = false;
				transform.position = startPosition;
			}
		}
	}
	
	public void ShakeScreen()
	{
		// Calling again mid-shake restarts the full 2 s.
		isShake = true;
		timer = 0.0f;
	}
}
