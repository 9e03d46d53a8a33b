/*
 * Plays a looping sprite animation and, after FlyAway, rises at 2 units per second until it
 * destroys itself at y 7.
 */
using UnityEngine;

public class WitchTutorial : MonoBehaviour 
{
	private float timer;
	
	private bool flyingAway;
	
	private readonly float interval = 0.1f;
	
	// Use this for initialization
	void Start () 
	{
		timer = 0;
		flyingAway = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer = SpriteAnimator.ContinuousAnimate(renderer,6,4,timer,interval,6);
		if(flyingAway)
		{
			// For example, starting at y 0 it reaches 7 and is destroyed after about 3.5 s.
			transform.position += new Vector3(0,2*Time.deltaTime);
			if(transform.position.y >= 7)
			{
				Destroy(gameObject);
			}
		}
	}
	
	public void FlyAway()
	{
		flyingAway = true;
	}
}
