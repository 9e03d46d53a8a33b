/*
 * A meteor enemy that spawns at x 9 at a random height for its lane and flies to the player's
 * matching target point, turned to face along its path.
 */
using UnityEngine;

public class WitchMeteor : Enemy {

	protected override void Start () {
		
		base.Start ();
		readyToMove = true;
	}

	public override void RandomLane (int lane)
	{

		base.RandomLane (lane);

		int spawnX = 9;
		Vector3 targetPos;
		Vector3 spawnPos;

		if (lane == 1) {
			targetPos = CharacterControl.TARGET_UP;
			// Random.Range with int arguments excludes the maximum, so the spawn height is 3 or 4.
			spawnPos = new Vector3 (spawnX, Random.Range (3, 5), 0);
		}
		else if (lane == 2) {
			targetPos = CharacterControl.TARGET_MID;
			// The middle lane spawns at height 0 or 1. Any lane other than 1 or 2 uses the lower
			// target and height -1 or 0.
			spawnPos = new Vector3 (spawnX, Random.Range (0, 2), 0);
		}
		else{
			targetPos = CharacterControl.TARGET_DOWN;
			spawnPos = new Vector3 (spawnX, Random.Range (-1, 1), 0);
		}

		readyToMove = true;

		transform.position = spawnPos;
		startPosition = spawnPos;
		endPosition = targetPos;

		// Takes the angle from the leftward axis and negates it when the target is level with or
		// above the spawn, so the sprite points along its flight; a target below gives a positive
		// z turn.
		float angle = Vector3.Angle (targetPos - spawnPos, new Vector3 (-1, 0, 0)) * ((targetPos - spawnPos).y < 0 ? 1 : -1);
		
		
		Quaternion quat = Quaternion.identity;
		quat.eulerAngles = new Vector3 (0, 0, angle);
		transform.rotation = quat;
	}
}
