/*
 * Plays a warp animation once on a 3x2 sprite sheet. Going forward, it shows the frames in order,
 * then activates enemy and, if set, enemy2, and destroys itself. In reverse, it hides both at
 * once, plays the frames backwards, and then destroys itself.
 */
using UnityEngine;

public class EnemyWarp : MonoBehaviour {
	
	public GameObject enemy;
	public GameObject enemy2;
	public bool isReverse;
	
	private float timer;
	public int frameCount = 6;
	private readonly int tileX = 3;
	private readonly int tileY = 2;
	/// <summary>
	/// With the defaults the animation lasts 0.1 × 6 = 0.6 seconds.
	/// </summary>
	private readonly float interval = 0.1f;
	
	void Awake () {
		if(!isReverse) {
			SpriteAnimator.AnimateToIndex(renderer, tileX, tileY, 0);
		}
		else {
			// Reverse starts on the last frame because it plays backwards.
			SpriteAnimator.AnimateToIndex(renderer, tileX, tileY, frameCount-1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!isReverse) {
			timer = SpriteAnimator.OneTimeAnimate(renderer, tileX, tileY, timer, interval, frameCount);
			if(timer >= interval*frameCount) {
				enemy.SetActive(true);
				if(enemy2!= null)
					enemy2.SetActive(true);
				Destroy(gameObject);
			}
		}
		else {
			if(enemy.activeSelf) {
				enemy.SetActive(false);
			}
			if(enemy2!= null && enemy2.activeSelf) {
				enemy2.SetActive(false);
			}
			timer = SpriteAnimator.OneTimeAnimateReverse(renderer, tileX, tileY, timer, interval, frameCount);
			if(timer >= interval*frameCount) {
				Destroy(gameObject);
			}
		}
	}
}
