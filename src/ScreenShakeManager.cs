/*
 * Shakes this object around the position captured in Awake. Shake picks a level and restarts the
 * timer, and Update then steps DoShake. DoShake alternates between opposite diagonal offsets and
 * returns to the center when the level's pattern ends. The timer runs slower during the time or
 * vastExplosion skills.
 */
using UnityEngine;

public class ScreenShakeManager : MonoBehaviour {

	public static ScreenShakeManager instance;

	private Vector3 centerPosition;
	private bool isShaking;
	private float shakeTimer;
	private int shakeLevel;

	void Awake () {
		instance = this;
		isShaking = false;
		shakeTimer = 0;
		centerPosition = transform.position;
	}

	void Update () {
		if(isShaking) {
			DoShake();
		}
	}

	/// <summary>
	/// A call during a shake restarts the new level's pattern from its start. A level outside 1 to
	/// 4 matches no case, so nothing moves while isShaking stays set.
	/// </summary>
	public void Shake (int shakeLevel) {
		this.shakeLevel = shakeLevel;
		isShaking = true;
		shakeTimer = 0;
	}

	private void DoShake () {
		shakeTimer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time)
		                                || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion)? SkillSlow.NewTimeScale : 1f);
		switch(shakeLevel) {
		// Level 1 is one swing each way of 0.09 over 0.1 s; level 2 is two swings of 0.11 over 0.2
		// s.
		case 1 :
			if(shakeTimer < 0.05f) {
				transform.position = centerPosition + new Vector3(0.09f, 0.09f, 0);
			} else if (shakeTimer < 0.1f) {
				transform.position = centerPosition - new Vector3(0.09f, 0.09f, 0);
			} else {
				transform.position = centerPosition;
				isShaking = false;
				shakeTimer = 0;
			}
			break;
		case 2 :
			if(shakeTimer < 0.05f) {
				transform.position = centerPosition + new Vector3(0.11f, 0.11f, 0);
			} else if (shakeTimer < 0.1f) {
				transform.position = centerPosition - new Vector3(0.11f, 0.11f, 0);
			} else if (shakeTimer < 0.15f) {
				transform.position = centerPosition + new Vector3(0.11f, 0.11f, 0);
			} else if (shakeTimer < 0.2f) {
				transform.position = centerPosition - new Vector3(0.11f, 0.11f, 0);
			} else {
				transform.position = centerPosition;
				isShaking = false;
				shakeTimer = 0;
			}
			break;
		case 3 :
			// Level 3 swings by 0.15 in 0.04 s steps until 0.2 s, then in 0.02 s steps until 0.26
			// s.
			if(shakeTimer < 0.04f) {
				transform.position = centerPosition + new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.08f) {
				transform.position = centerPosition - new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.12f) {
				transform.position = centerPosition + new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.16f) {
				transform.position = centerPosition - new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.2f) {
				transform.position = centerPosition + new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.22f) {
				transform.position = centerPosition - new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.24f) {
				transform.position = centerPosition + new Vector3(0.15f, 0.15f, 0);
			} else if (shakeTimer < 0.26f) {
				transform.position = centerPosition - new Vector3(0.15f, 0.15f, 0);
			} else {
				transform.position = centerPosition;
				isShaking = false;
				shakeTimer = 0;
			}
			break;
		case 4 : //hadoken
			Debug.Log("doing shake");
			// The sign flips every 0.05 s for 3 seconds. At shakeTimer 0.137, 13 % 10 = 3 gives
			// plus; at 0.162, 16 % 10 = 6 gives minus.
			int t = Mathf.FloorToInt(shakeTimer*100) %10;
			Debug.Log (t+" "+shakeTimer);
			if(t < 5) {
				transform.position = centerPosition + new Vector3(0.15f, 0.15f, 0);
			} else {
				transform.position = centerPosition - new Vector3(0.15f, 0.15f, 0);
			}
			if(shakeTimer >= 3f) {
				transform.position = centerPosition;
				isShaking = false;
				shakeTimer = 0;
			}
			break;
		}
	}
}
