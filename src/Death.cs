/*
 * Runs the Death boss's two timed attacks as a state machine that Update advances. DoSlash or
 * DoSythe resets the timer, sets the state and returns how long the caller should wait. Update
 * then picks sprite frames by elapsed time, lands the slash hit or spawns the scythe at a set
 * moment, and gives control back through BossResume. BlockDeath lets the player cancel the slash
 * late in its swing and also passes the block on to any DeathLow attack.
 */
using UnityEngine;

public class Death : MonoBehaviour {

	private float timer;
	
	private bool hasSlash;
	private bool canBlockSlash;
	private bool hasThrownSythe;
	
	private readonly float slashWaitTime = 1.2f;
	private readonly float sytheWaitTime = 2f;
	private int slashAtk = 1;
	
	public static Death instance;
	
	public enum State{none = 0,Slash = 1,Sythe = 2}
	private State state;
	
	void Awake(){
		instance = this;
		state = State.none;
		timer = 0;
		hasSlash = false;
		hasThrownSythe = false;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		int index = 0;
		switch (state) {
		case State.Slash:
			
			if(timer < 0.1f){
				index = 0;
			}
			else if(timer < 0.7f){
				index = 1;
			}
			else if(timer < 0.8f){
				index = 2;
			}
			else if(timer < 0.9f){
				index = 3;
			}
			else if(timer < 1f){
				if(!hasSlash && !canBlockSlash){
					CharacterControl.instance.Hit(slashAtk,false);
					hasSlash = true;
				}
				index = 4;
			}
			else{
				state = State.none;
				EnemyControl.instance.BossResume();
			}
			
			AnimateDeathTo(index,4);
			
			break;
		case State.Sythe:
			if(timer < 0.1f){
				index = 0;
			}
			else if(timer < 0.2f){
				index = 1;
			}
			else if(timer < 0.3f){
				if(!hasThrownSythe){
					EnemyManager.instance.SpawnSythe();
					hasThrownSythe = true;
				}
				index = 2;
			}
			else if(timer < 0.6f){
				index = 3;
			}
			else{
				state = State.none;
				EnemyControl.instance.BossResume();
			}
			
			AnimateDeathTo(index,6);
			
			break;
		}
		
		// While the time or vastExplosion skill is active, the timer advances at
		// SkillSlow.NewTimeScale instead of real time, so every attack timing stretches with it.
		timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
	}
	
	public float DoSlash(){
		
		state = State.Slash;
		timer = 0;
		canBlockSlash = false;
		hasSlash = false;
		
		return slashWaitTime;
	}
	
	public float DoSythe(){
		
		
		state = State.Sythe;
		timer = 0;
		hasThrownSythe = false;
		
		return sytheWaitTime;
	}
	
	private void AnimateDeathTo(int uIndex,int vIndex){
		
		float u = 10;
		float v = 7;
		Vector2 uvAnimationTile = new Vector2 (1.0f / u, 1.0f / v);
		// Rows are counted down from the top of the sheet. With 7 rows and vIndex 4, the v offset
		// is 1 - 1/7 - 4/7 = 2/7, and each uIndex step moves 0.1 across.
		Vector2 uvAnimationOffset = new Vector2 (uIndex * uvAnimationTile.x, 1.0f - uvAnimationTile.y - vIndex * uvAnimationTile.y);
		
		renderer.material.SetTextureOffset("_MainTex",uvAnimationOffset);
		renderer.material.SetTextureScale("_MainTex",uvAnimationTile);
		
	}

	public bool BlockDeath(){
		bool result = false;
		// The block window opens at 0.7 seconds into the slash and stays open until the hit has
		// landed or 1 second has passed. The DeathLow block is tried either way, and success on
		// either one returns true.
		if (timer < 1f && timer >= 0.7f && state == State.Slash && !hasSlash) {
			canBlockSlash = true;
			result = true;
			state = State.none;
			EnemyControl.instance.BossResume ();
			SoundManager.instance.PlaySound (SoundManager.SoundType.bulletHit);
			ComboManager.instance.AddCombo ();
		}

		if (DeathLow.instance != null) {
			result = DeathLow.instance.Block() || result;
		}

		return result;
	}
}
