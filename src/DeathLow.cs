/*
 * Plays a ground attack in four waves, starting once EnemyControl.AnimateGun(3) reports ready.
 * Each wave appears betweenWave seconds after the previous one and runs five sprite frames of
 * interval seconds each. The fourth wave deals the hit on its fourth frame unless Block succeeded
 * first, and the object destroys itself after the last wave or after a block.
 */
using UnityEngine;

public class DeathLow : MonoBehaviour {

	public static DeathLow instance;

	private bool readyToMove;

	public GameObject wave1;
	public GameObject wave2;
	public GameObject wave3;
	public GameObject wave4;

	public int atk = 1; 

	private float interval = 0.15f;
	private float betweenWave = 0.2f;

	private float timer;

	private bool hasAttacked;

	private bool wasBlocked;

	void Awake(){
		instance = this;
		timer = 0;
		hasAttacked = false;
		wasBlocked = false;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (!readyToMove) {
			readyToMove = EnemyControl.instance.AnimateGun(3);
			if(readyToMove){
				wave1.SetActive(true);
			}
		} 
		else {

			// The attack ends at 3 * 0.2 + 5 * 0.15 = 1.35 seconds, when the fourth wave's frames
			// are done. Destroy only takes effect after this frame, so the rest of Update still
			// runs once.
			if(timer >= betweenWave * 3 + interval * 5 || wasBlocked){
				Destroy(gameObject);
			}

			int index = Mathf.FloorToInt(timer / interval);
			
			if(index > 4){
				wave1.SetActive(false);
			}
			else{
				AnimateTo(wave1,index);
			}

			if(timer >= betweenWave && !wave2.activeSelf){
				wave2.SetActive(true);
			}

			// The index is negative before this wave starts, so the wave is left alone until then;
			// for example, timer 0.1 gives floor(-0.1 / 0.15) = -1.
			index = Mathf.FloorToInt((timer - betweenWave) / interval);
			
			if(index > 4){
				wave2.SetActive(false);
			}
			else if(index >= 0){
				AnimateTo(wave2,index);
			}


			if(timer >= betweenWave * 2 && !wave3.activeSelf){
				wave3.SetActive(true);
			}
			
			index = Mathf.FloorToInt((timer - betweenWave * 2) / interval);
			
			if(index > 4){
				wave3.SetActive(false);
			}
			else if(index >= 0){
				AnimateTo(wave3,index);
			}

			if(timer >= betweenWave * 3 && !wave4.activeSelf){
				wave4.SetActive(true);
			}
			
			index = Mathf.FloorToInt((timer - betweenWave * 3) / interval);
			
			if(index > 4){
				wave4.SetActive(false);
			}
			else if(index >= 0){
				// The hit lands at timer 0.6 + 3 * 0.15 = 1.05 seconds.
				if(index == 3 && !hasAttacked){
					CharacterControl.instance.Hit(atk);
					hasAttacked = true;
				}
				AnimateTo(wave4,index);
			}

			timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
		}
	}

	private void AnimateTo(GameObject wave,int index){
		SpriteAnimator.AnimateToIndex(wave.renderer,5,1,index);
	}

	public bool Block(){
		// A block counts only after the fourth wave has started (timer above 0.6) and before its
		// hit lands. The bomb effect is placed 1.4 units below the third wave.
		if(timer > betweenWave * 3 && !hasAttacked){
			hasAttacked = true;
			wasBlocked = true;
			EffectManager.instance.CreateEffect(wave3.transform.position - new Vector3(0,1.4f,0),EffectManager.EffectName.Bomb);
			SoundManager.instance.PlaySound (SoundManager.SoundType.bulletHit);
			ComboManager.instance.AddCombo ();
			return true;
		}
		else{
			return false;
		}
	}
}
