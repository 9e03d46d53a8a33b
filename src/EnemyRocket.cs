/*
 * Creates its own jet-fire object, keeps it 1.4 units right of the rocket while moving, and
 * destroys it on reaching the target, being hit or hitting the shield.
 */
using UnityEngine;

public class EnemyRocket : Enemy
{
	GameObject jetFire;

	void Awake()
	{
		jetFire = Instantiate(EnemyManager.instance.GetJetFire()) as GameObject;
		// Parked at x 10000 until the first DoMove places it beside the rocket.
		jetFire.transform.position = new Vector3(10000,0,0);
	}
	
	protected override void DoMove()
	{
		base.DoMove();
		
		jetFire.transform.position = transform.position+new Vector3(1.4f,0.0f, 0.0f);
	}
	
	protected override void DoReachTarget()
	{
		Destroy(jetFire.gameObject);
		
		base.DoReachTarget();
	}

	protected override void DoAfterHit(){
		if(jetFire != null)
		{
		Destroy(jetFire.gameObject);
		jetFire = null;
		}
		base.DoAfterHit ();
	}

	public override void DoHitShield()
	{
		// Once a hit has cleared jetFire, this returns early and base shield handling does not
		// run.
		if(jetFire==null)
			return;

		Destroy(jetFire.gameObject);
 
		base.DoHitShield();
	}
}
