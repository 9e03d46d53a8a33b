/*
 * A timed barrier that destroys itself after duration seconds of skill-scaled time and loops a
 * sprite animation while it lasts. The static instance points to the live barrier and is cleared
 * before it is destroyed.
 */
using UnityEngine;

public class WitchBarrier : MonoBehaviour {

	private float timer;
	
	private float interval = 0.1f;
	private float animationTimer;
	public float duration = 10;

	public static WitchBarrier instance;
	
	void Awake(){
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		if (timer >= duration) {
			// Cleared first because Destroy only takes effect after this frame.
			instance = null;
			Destroy(gameObject);
		}
		Animate ();
	}
	
	private void Animate(){
		int tilesX = 4;
		int tilesY = 1;
		Vector2 uvAnimationTile = new Vector2 (1.0f / tilesX, 1.0f / tilesY);
		
		int uIndex = Mathf.FloorToInt (animationTimer / interval);
		int vIndex = 0;
		
		Vector2 uvAnimationOffset = new Vector2 (uIndex * uvAnimationTile.x, 1.0f - uvAnimationTile.y - vIndex * uvAnimationTile.y);
		
		renderer.material.SetTextureOffset("_MainTex",uvAnimationOffset);
		renderer.material.SetTextureScale("_MainTex",uvAnimationTile);
		
		animationTimer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		// Wrapping at 3 intervals (0.3 seconds) cycles uIndex through 0, 1 and 2.
		if (animationTimer >= interval * 3) {
			animationTimer = 0;
		}	
	}
}
