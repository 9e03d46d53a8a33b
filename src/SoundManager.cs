/*
 * Plays the game's sound effects from a fixed pool of AudioSources and switches background music
 * between the gameplay, boss and game-over tracks. Awake loads every effect clip from Resources
 * into a table keyed by SoundType and builds the pool. Start then finds the gameplay and game-over
 * sources unless the game is in tutorial mode. PlayBoss and PlayGameplay only set a fade flag, and
 * Update carries out the fade over the following frames, starting the next track once the current
 * one reaches zero volume. Other code reaches this object through the static instance field.
 */
using UnityEngine;
using System.Collections;


public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Keys for clipLibrary; none has no clip registered, so the Hashtable lookup for it returns
	/// null and a null clip is assigned.
	/// </summary>
	public enum SoundType{
		none,
		humanHit,
		humanHit2,
		bulletHit,
		attackMiss,
		attackBone,
		chargeHit,
		arrowHit,
		charge1,
		charge2,
		charge3,
		charge4,
		charge5,
		towerHit,
		towerHitBig,
		towerDie,
		towerShoot,
		towerShootArrow,
		skillSharpEye,
		skillBarrier,
		skillLightning1,
		skillLightning2,
		skillGolem,
		skillGolem2,
		skillFire,
		skillHeal,
		skillTime,
		skillVast,
		punchLow,
		punchMid,
		punchHigh
	}

	public const string SOUND_OFF_KEY = "soundKey";

	/// <summary>
	/// Set in Awake; the latest instance to wake replaces any earlier one.
	/// </summary>
	public static SoundManager instance;

	/// <summary>
	/// Maps SoundType to AudioClip; Hashtable.Add throws on a repeated key, so each type can be
	/// added only once.
	/// </summary>
	private Hashtable clipLibrary = new Hashtable();
	/// <summary>
	/// Size of the pool, and so the most effects that can sound at once; a request beyond that is
	/// dropped.
	/// </summary>
	private int poolSize = 30;
	private AudioSource[] soundPool;

	private AudioClip humanHitClip;
	private AudioClip humanHit2Clip;
	private AudioClip bulletHitClip;
	private AudioClip arrowHitClip;
	private AudioClip attackMissClip;
	private AudioClip attackBoneClip;
	private AudioClip chargeHitClip;
	private AudioClip charge1Clip;
	private AudioClip charge2Clip;
	private AudioClip charge3Clip;
	private AudioClip charge4Clip;
	private AudioClip charge5Clip;
	private AudioClip towerHitClip;
	private AudioClip towerHitBigClip;
	private AudioClip towerDieClip;
	private AudioClip towerShootClip;
	private AudioClip towerShootArrowClip;



	private AudioClip skillSharpEyeClip;
	private AudioClip skillBarrierClip;
	private AudioClip skillLightning1Clip;
	private AudioClip skillLightning2Clip;
	private AudioClip skillGolemClip;
	private AudioClip skillGolem2Clip;
	private AudioClip skillFireClip;
	private AudioClip skillHealClip;
	private AudioClip skillTimeClip;
	private AudioClip skillVastClip;

	/// <summary>
	/// Indexed by GameManager.HeroNum in the PlayHero methods, so each array needs an entry for
	/// every hero number in use.
	/// </summary>
	public AudioClip[] heroUpClips;
	public AudioClip[] heroMidClips;
	public AudioClip[] heroLowClips;


	private AudioClip punchLowClip;
	private AudioClip punchMidClip;
	private AudioClip punchHighClip;

	private AudioSource gameplay1;
	private AudioSource gameplay2;
	private AudioSource gameplay3;
	private AudioSource gameover;
	private AudioSource boss;

	/// <summary>
	/// Track that Revive resumes; stays null until PlayBoss or PlayGameplay sets it.
	/// </summary>
	private AudioSource currentBGM;

	/// <summary>
	/// Set by PlayBoss; Update lowers the current gameplay track each frame and clears this flag
	/// once that track is silent and the boss track has started.
	/// </summary>
	private bool isFadeOutGameplay;
	/// <summary>
	/// Set by PlayGameplay; Update fades the boss track out, then starts the gameplay track for the
	/// current background.
	/// </summary>
	private bool isFadeOutBoss;

	/// <summary>
	/// Volume lost per second during a fade, so a track at full volume 1.0 fades out in about one
	/// second.
	/// </summary>
	private float fadeOutRate = 1.0f;


	// Use this for initialization

	void Awake(){
		instance = this;


		// Resources.Load returns null for a missing asset and the as cast gives null for a
		// non-clip, so a wrong path stores a null clip in the table.
		humanHitClip = Resources.Load("Sound/humanhit") as AudioClip;
		humanHit2Clip = Resources.Load("Sound/humanhit2") as AudioClip;
		bulletHitClip = Resources.Load("Sound/bullethit") as AudioClip;
		arrowHitClip = Resources.Load("Sound/arrowHit") as AudioClip;
		attackMissClip = Resources.Load("Sound/attackMiss") as AudioClip;
		attackBoneClip = Resources.Load("Sound/attackBone") as AudioClip;
		chargeHitClip = Resources.Load("Sound/chargeHit") as AudioClip;
		charge1Clip = Resources.Load("Sound/charge1") as AudioClip;
		charge2Clip = Resources.Load("Sound/charge2") as AudioClip;
		charge3Clip = Resources.Load("Sound/charge3") as AudioClip;
		charge4Clip = Resources.Load("Sound/charge4") as AudioClip;
		charge5Clip = Resources.Load("Sound/charge5") as AudioClip;
		towerHitClip = Resources.Load("Sound/towerHit")as AudioClip;
		towerHitBigClip = Resources.Load("Sound/towerHitBig")as AudioClip;
		towerDieClip = Resources.Load("Sound/towerDie") as AudioClip;
		towerShootClip = Resources.Load("Sound/towerShoot") as AudioClip;
		towerShootArrowClip = Resources.Load("Sound/towerShootArrow") as AudioClip;

		skillSharpEyeClip = Resources.Load("Sound/skillSharpEye") as AudioClip;
		skillBarrierClip = Resources.Load("Sound/skillBarrier") as AudioClip;
		skillLightning1Clip = Resources.Load("Sound/skillLightning1") as AudioClip;
		skillLightning2Clip = Resources.Load("Sound/skillLightning2") as AudioClip;
		skillGolemClip = Resources.Load("Sound/skillGolem") as AudioClip;
		skillGolem2Clip = Resources.Load("Sound/skillGolem2") as AudioClip;
		skillFireClip = Resources.Load("Sound/skillFire") as AudioClip;
		skillHealClip = Resources.Load("Sound/skillHeal") as AudioClip;
		skillTimeClip = Resources.Load("Sound/skillTime") as AudioClip;
		skillVastClip = Resources.Load("Sound/skillVast") as AudioClip;

		punchLowClip = Resources.Load("Sound/punchLow") as AudioClip;
		punchMidClip = Resources.Load("Sound/punchMid") as AudioClip;
		punchHighClip = Resources.Load("Sound/punchHigh") as AudioClip;

		clipLibrary.Add(SoundType.humanHit, humanHitClip);
		clipLibrary.Add(SoundType.humanHit2, humanHit2Clip);
		clipLibrary.Add(SoundType.bulletHit, bulletHitClip);
		clipLibrary.Add(SoundType.arrowHit, arrowHitClip);
		clipLibrary.Add(SoundType.attackMiss, attackMissClip);
		clipLibrary.Add(SoundType.attackBone, attackBoneClip);
		clipLibrary.Add(SoundType.chargeHit, chargeHitClip);
		clipLibrary.Add(SoundType.charge1, charge1Clip);
		clipLibrary.Add(SoundType.charge2, charge2Clip);
		clipLibrary.Add(SoundType.charge3, charge3Clip);
		clipLibrary.Add(SoundType.charge4, charge4Clip);
		clipLibrary.Add(SoundType.charge5, charge5Clip);
		clipLibrary.Add(SoundType.towerHit, towerHitClip);
		clipLibrary.Add(SoundType.towerHitBig, towerHitBigClip);
		clipLibrary.Add(SoundType.towerDie, towerDieClip);
		clipLibrary.Add(SoundType.towerShoot, towerShootClip);
		clipLibrary.Add(SoundType.towerShootArrow, towerShootArrowClip);

		clipLibrary.Add(SoundType.skillSharpEye, skillSharpEyeClip);
		clipLibrary.Add(SoundType.skillBarrier, skillBarrierClip);
		clipLibrary.Add(SoundType.skillLightning1, skillLightning1Clip);
		clipLibrary.Add(SoundType.skillLightning2, skillLightning2Clip);
		clipLibrary.Add(SoundType.skillGolem, skillGolemClip);
		clipLibrary.Add(SoundType.skillGolem2, skillGolem2Clip);
		clipLibrary.Add(SoundType.skillFire, skillFireClip);
		clipLibrary.Add(SoundType.skillHeal, skillHealClip);
		clipLibrary.Add(SoundType.skillTime, skillTimeClip);
		clipLibrary.Add(SoundType.skillVast, skillVastClip);
		clipLibrary.Add(SoundType.punchLow, punchLowClip);
		clipLibrary.Add(SoundType.punchMid, punchMidClip);
		clipLibrary.Add(SoundType.punchHigh, punchHighClip);


		// Sources are created once here and reused; none are added or removed later.
		soundPool = new AudioSource[poolSize];

		GameObject soundPoolGO = Resources.Load("Prefab/soundsource") as GameObject;

		for(int i = 0 ; i < poolSize ; i++){
			// Each copy of the soundsource prefab supplies its AudioSource through the legacy
			// audio shortcut and is parented under this object, so the pool moves and lives with
			// it.
			soundPool[i] = (Instantiate(soundPoolGO) as GameObject).audio;
			soundPool[i].transform.parent = transform;
		}

		// boss stays null when no child of that name exists; the music methods expect it to be
		// present.
		Transform bossT = transform.Find("boss");
		if(bossT != null){
			boss = bossT.GetComponent<AudioSource>();
		}
	}

	void Start(){

		// In tutorial mode these sources stay null, so the music methods expect a non-tutorial
		// scene.
		if(!GameManager.instance.isTutorial){
			gameplay1 = transform.Find("gameplay1").GetComponent<AudioSource>();
			
			gameplay2 = transform.Find("gameplay2").GetComponent<AudioSource>();
			
			gameplay3 = transform.Find("gameplay3").GetComponent<AudioSource>();
			
			gameover = transform.Find("gameover").GetComponent<AudioSource>();
		}

	}

	/// <summary>
	/// Takes the first pool source that is not playing, so lower indices are reused first; with all
	/// 30 busy the effect is skipped and a warning is logged.
	/// </summary>
	public void PlaySound(SoundType soundType){

		for(int i = 0;i < poolSize; i ++){
			if(!soundPool[i].isPlaying){
				soundPool[i].clip = (AudioClip)clipLibrary[soundType];
				soundPool[i].Play();

				// Every effect other than skillTime sets full volume, because a reused source may
				// still hold 0.3 from an earlier skillTime.
				if(soundType == SoundType.skillTime){
					soundPool[i].volume = 0.3f;
				}else{
					soundPool[i].volume = 1.0f;
				}
				return;
			}
		}

		Debug.LogWarning("Sound Pool Exceed Limit");
	}

	/// <summary>
	/// Levels 1 to 5 pick charge1 to charge5; any other level plays nothing.
	/// </summary>
	public void PlayCharge(int level){
		switch(level){
		case 1:
			PlaySound(SoundType.charge1);
			break;
		case 2:
			PlaySound(SoundType.charge2);
			break;
		case 3:
			PlaySound(SoundType.charge3);
			break;
		case 4:
			PlaySound(SoundType.charge4);
			break;
		case 5:
			PlaySound(SoundType.charge5);
			break;
		}
	}

	/// <summary>
	/// Hero number 2 plays at 0.6, 1 or 4 at 0.3, any other at 1.0. A negative hero number is
	/// clamped to index 0 and keeps volume 1.0, e.g. -1 plays heroUpClips[0] at full volume.
	/// </summary>
	public void PlayHeroUp(){
		float vol = 1.0f;
		if(GameManager.HeroNum == 2){
			vol = 0.6f;
		}
		if(GameManager.HeroNum == 1 || GameManager.HeroNum == 4){
			vol = 0.3f;
		}
		NGUITools.PlaySound(heroUpClips[Mathf.Max(GameManager.HeroNum,0)], vol);
	}
	/// <summary>
	/// Same volume rule and index clamp as PlayHeroUp, using heroMidClips.
	/// </summary>
	public void PlayHeroMid(){
		float vol = 1.0f;
		if(GameManager.HeroNum == 2){
			vol = 0.6f;
		}
		if(GameManager.HeroNum == 1 || GameManager.HeroNum == 4){
			vol = 0.3f;
		}
		NGUITools.PlaySound(heroMidClips[Mathf.Max(GameManager.HeroNum,0)], vol);
	}
	/// <summary>
	/// Same volume rule and index clamp as PlayHeroUp, using heroLowClips.
	/// </summary>
	public void PlayHeroLow(){
		float vol = 1.0f;
		if(GameManager.HeroNum == 2){
			vol = 0.6f;
		}
		if(GameManager.HeroNum == 1 || GameManager.HeroNum == 4){
			vol = 0.3f;
		}
		NGUITools.PlaySound(heroLowClips[Mathf.Max(GameManager.HeroNum,0)], vol);
	}

	/// <summary>
	/// Each frame removes fadeOutRate times the frame time from the fading track, about 0.017 per
	/// frame at 60 frames per second.
	/// </summary>
	void Update(){
		if(isFadeOutBoss){
			boss.volume -= fadeOutRate * Time.deltaTime;

			if(boss.volume <= 0){
				boss.Stop();

				// Only background times 1 to 3 start a track; any other value ends the fade with
				// no music playing.
				if(EnemyControl.instance.getCurrentBackgroundTime() == 1){
					gameplay1.volume = 1.0f;
					gameplay1.Play();
					
				}else if(EnemyControl.instance.getCurrentBackgroundTime() == 2){
					gameplay2.volume = 1.0f;
					gameplay2.Play();
				}else if(EnemyControl.instance.getCurrentBackgroundTime() == 3){
					gameplay3.volume = 1.0f;
					gameplay3.Play();
				}
				isFadeOutBoss = false;
			}
		}

		if(isFadeOutGameplay){

			AudioSource gameplay = null;

			// Unlike the boss branch, any background time other than 1 or 2 falls through to
			// gameplay3.
			if(EnemyControl.instance.getCurrentBackgroundTime() == 1){
				gameplay = gameplay1;
				
			}else if(EnemyControl.instance.getCurrentBackgroundTime() == 2){
				gameplay = gameplay2;
			}else {
				gameplay = gameplay3;
			}

			gameplay.volume -= fadeOutRate * Time.deltaTime;

			if(gameplay.volume <= 0){
				gameplay.Stop();
				// The boss track starts at full volume only after the gameplay track is silent, so
				// the two never overlap in this fade.
				boss.volume = 1.0f;
				boss.Play();
				isFadeOutGameplay = false;
			}
		}
	}

	/// <summary>
	/// Returns at once if the boss music is already on; otherwise it only requests the fade, so
	/// currentBGM points at boss before the boss track actually starts.
	/// </summary>
	public void PlayBoss(){
		if(boss.isPlaying){
			return;
		}

		isFadeOutGameplay = true;
		currentBGM = boss;
	}

	public void PlayGameplay(){

		AudioSource gameplay = null;

		// currentBGM is updated even when the track is already playing and the method returns
		// early.
		if(EnemyControl.instance.getCurrentBackgroundTime() == 1){
			gameplay = gameplay1;
			currentBGM = gameplay1;
		}else if(EnemyControl.instance.getCurrentBackgroundTime() == 2){
			gameplay = gameplay2;
			currentBGM = gameplay2;
		}else {
			gameplay = gameplay3;
			currentBGM = gameplay3;
		}

		if(gameplay.isPlaying){
			return;
		}

		// The fade runs even when the boss track is stopped, so the gameplay track starts only
		// once the boss volume has dropped to zero.
		isFadeOutBoss = true;
	}

	public void LoseGame(){

		// All four music tracks are stopped first, so nothing plays over the game-over track.
		gameplay1.Stop();
		gameplay2.Stop();
		gameplay3.Stop();
		boss.Stop();

		gameover.Play();
	}

	/// <summary>
	/// Resumes the remembered track, or gameplay1 when none was chosen yet; after the Stop in
	/// LoseGame, Play starts it from the beginning.
	/// </summary>
	public void Revive(){
		gameover.Stop();
		if(currentBGM == null){
			gameplay1.Play();
		}else{
			currentBGM.Play();
		}
	}
}
