/*
 * Flies a fire effect horizontally from its spawn point to the fire attack range in 0.2 s, then
 * destroys it. A shot spawned near the upper lane is aimed 1.5 units higher and tilted to match.
 */
using UnityEngine;

public class EffectFireBullet : Effect {

	Vector3 startPosition;
	Vector3 endPosition;
	float moveTimer;
	float moveSpeed = 0.2f;
	// Use this for initialization
	protected override void Start () {
		base.Start();
		startPosition = transform.position;
		endPosition = startPosition;
		// Subtracting half the width stops the sprite's centre so that its right edge meets the
		// range.
		endPosition.x = CharacterControl.ATTACK_FIRE_RANGE - transform.localScale.x/2;
		
		if (startPosition.y >= CharacterControl.instance.GetSmashEffectPosition(InputManager.SwipeDirection.up).y-1)
		{
			endPosition.y += 1.5f;
			Vector3 direction = (endPosition - startPosition).normalized;
			// Atan of the slope gives the tilt in degrees; the shot heads toward +x, so the angle
			// stays within ±90.
			float angle = (Mathf.Atan(direction.y/direction.x))*Mathf.Rad2Deg;
			transform.Rotate(0, 0, angle);
		}
	}
	
	// Update is called once per frame
	protected override void Update () {
		base.Update();
		Move();
	}
	void Move()
	{
		transform.position = Vector3.Lerp(startPosition, endPosition, moveTimer/moveSpeed);
		// Movement uses unscaled time, so the time skill slows the sprite frames but not the
		// flight.
		moveTimer += Time.deltaTime;
		if (moveTimer > moveSpeed) Destroy(gameObject);
	}
}
