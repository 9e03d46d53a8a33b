/*
 * A scythe enemy that starts moving at once and adds a spin of 1000 degrees per second around z to
 * the base movement; the time skills slow the spin.
 */
using UnityEngine;

public class DeathSythe : Enemy {
	
	private float rotSpeed = 1000;
	
	protected override void Start () {
		
		base.Start ();
		readyToMove = true;
		
	}
	
	protected override void DoMove(){
		
		base.DoMove ();
		transform.Rotate (new Vector3 (0, 0, rotSpeed) * Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f));
		
	}	
}
