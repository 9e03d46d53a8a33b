/*
 * Spawns a separate body through EnemyManager at Start and keeps it at a fixed offset while
 * moving. It sends HitHead to the body before base handling of a hit, reaching the target or
 * hitting the shield.
 */
using UnityEngine;

public class EnemyHead : Enemy
{
	GameObject body;
	
	Vector3 distanceToBody = new Vector3(1.28f,0.0f, -1);
	
	protected override void Start() 
	{
		base.Start();
		body = EnemyManager.instance.SpawnBody(myLane, transform.position+distanceToBody);
	}
	
	public override void Hit()
	{
		if(body!=null)
			body.GetComponent<EnemyBody>().HitHead();
		base.Hit();
	}

	protected override void DoMove()
	{
		base.DoMove();
		
		body.transform.position = transform.position+distanceToBody;
	}
	
	protected override void DoReachTarget()
	{
		if(body!=null)
			body.GetComponent<EnemyBody>().HitHead();
		base.DoReachTarget();
	}

	public override void DoHitShield()
	{
		if(body!=null)
			body.GetComponent<EnemyBody>().HitHead();
		base.DoHitShield();
	}
}
