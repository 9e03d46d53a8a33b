/*
 * Spawns the game's visual effects from prefabs under Resources/Prefab. Awake caches the prefabs,
 * and the two-argument CreateEffect instantiates a cached one at a depth picked per effect. The
 * rotated overload loads its prefab by name on each call and tilts it to match a given rotation.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour {
	GameObject bombEffect;
	GameObject gunSmoke;
	GameObject smashEffect;
	GameObject towerHitSmoke;
	GameObject towerHitEffect;
	GameObject fireBullet;
	
	public static EffectManager instance;
	public enum EffectName
	{
		Bomb,
		GunSmoke,
		SmashEffect,
		TowerHitSmoke,
		TowerHitEffect,
		FireBullet
	}
	// Use this for initialization
	void Awake () {
		// Other scripts reach this through instance, so it must exist before any of them calls
		// CreateEffect.
		instance = this;
		bombEffect = (GameObject)Resources.Load("Prefab/bombEffect");
		gunSmoke = (GameObject)Resources.Load("Prefab/gunSmoke");
		smashEffect = (GameObject)Resources.Load("Prefab/smashEffect");
		towerHitSmoke = (GameObject)Resources.Load("Prefab/towerHitSmoke");
		towerHitEffect = (GameObject)Resources.Load("Prefab/towerHitEffect");
		fireBullet = (GameObject)Resources.Load("Prefab/fireBullet");
	}
	public void CreateEffect(Vector3 position, EffectName effect)
	{
		switch(effect)
		{
			case EffectName.Bomb:
				GameObject bomb = (GameObject)GameObject.Instantiate(bombEffect);
				// Bombs get an absolute z of -16 rather than an offset, so they draw in front
				// whatever the caller's depth.
				position.z = -16;
				bomb.transform.position = position;
				break; 
			case EffectName.GunSmoke:
				GameObject gSmoke = (GameObject)GameObject.Instantiate(gunSmoke);
				gSmoke.transform.position = position + new Vector3(0, 0, -1);
				break;
			case EffectName.SmashEffect:
				GameObject smash = (GameObject)GameObject.Instantiate(smashEffect);
				smash.transform.position = position + new Vector3(0, 0, -1);
				break;
			case EffectName.TowerHitSmoke:
				// Tower-hit smoke ignores position and keeps the prefab's own placement.
				GameObject.Instantiate(towerHitSmoke);
				break;
			case EffectName.TowerHitEffect:
				GameObject tHit = (GameObject)GameObject.Instantiate(towerHitEffect);
				// Hit effects and fire shots sit 3 units nearer the camera; smoke and smash
				// effects sit 1 unit nearer.
				tHit.transform.position = position + new Vector3(0, 0, -3);
				break;	
			case EffectName.FireBullet:
				GameObject fire = (GameObject)GameObject.Instantiate(fireBullet);
				fire.transform.position = position + new Vector3(0, 0, -3);
				break;
		}
	}
	public void CreateEffect(Vector3 position, Quaternion rotation, EffectName effect)
	{
		string effectName = string.Empty;
		switch (effect)
		{
			case EffectName.Bomb:
				effectName = "bombEffect";
				break; 
			case EffectName.GunSmoke:
				effectName = "gunSmoke";
				break;
			case EffectName.SmashEffect:
				effectName = "smashEffect";
				break;
			case EffectName.TowerHitSmoke:
				effectName = "towerHitSmoke";
				break;
			case EffectName.TowerHitEffect:
				effectName = "towerHitEffect";
				break;
		}
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/"+effectName));
		go.transform.position = position + new Vector3(0, 0, -1);
		Quaternion q = go.transform.rotation;
		// Subtracts (90 minus the source's x angle) from the prefab's z angle; a source x angle of
		// 30 turns the effect by -60 degrees.
		q.eulerAngles -= new Vector3(0, 0, 90 - rotation.eulerAngles.x);
		go.transform.rotation = q;
	}
}
