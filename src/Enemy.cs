/*
 * Base behaviour for an incoming shot on one of three lanes. Update runs a per-frame state
 * machine: wait until EnemyControl's gun animation for the lane fires, then move toward the lane
 * target and damage the character on arrival; once hit, fly off screen and destroy itself. Animate
 * and CheckHitShield run every frame in every state. Subclasses override the movement, arrival,
 * hit and animation steps. All motion timers scale by SkillSlow.NewTimeScale while the time or
 * vast-explosion skill is active.
 */
using UnityEngine;
	
	public class Enemy : MonoBehaviour {
		protected SoundManager.SoundType reachTargetSound;
		protected bool wasHit;
		protected Vector3 afterHitTarget;
		protected Vector3 afterHitStart;
		protected Vector3 startPosition;
		protected Vector3 endPosition;
		protected int myLane;
		protected bool readyToMove;
		protected bool hasReachTarget;
		protected float timer;
		protected SoundManager.SoundType hitSound = SoundManager.SoundType.bulletHit;
		protected SoundManager.SoundType shootSound = SoundManager.SoundType.towerShoot;
		/// <summary>
		/// Spawn points for lanes 1, 2 and 3; lane 1 also uses them for its gun smoke.
		/// </summary>
		public static Vector3 startUp = new Vector3(3f, 1.6f, 0);
		public static Vector3 startMid = new Vector3(3f, -1.166066f, 0);
		public static Vector3 startDown = new Vector3(3f, -2.9f, 0);
		public int atk = 1;
		/// <summary>
		/// Seconds to cover the lane, since DoMove lerps by timer/timeSpeed; a smaller value means
		/// a faster shot.
		/// </summary>
		public float timeSpeed = 4.0f;
		
		protected virtual void Start () {
			readyToMove = false;
			hasReachTarget = false;
			// Parks the enemy far off screen until the gun fires; DoMove then puts it back on its
			// path from startPosition.
			transform.position = new Vector3(10000, 0, 10000);
			timer = 0;
			// myLane is read here, so RandomLane or Init must set it before the first frame. &&
			// binds tighter than ||: any round after the first, or lane 2 on background 2 or 3, or
			// lane 3 on background 3.
			if (GameManager.round > 1 ||
				((EnemyControl.instance.getCurrentBackgroundTime() == 2 ||
					EnemyControl.instance.getCurrentBackgroundTime() == 3) &&
					myLane == 2 ||
				    EnemyControl.instance.getCurrentBackgroundTime() == 3 &&
					myLane == 3)
				)
			{
				timeSpeed *= 0.8f;
			}
			if (GameManager.round > 2)
			{
				// The factors stack: from round 3, 4.0 becomes 4 × 0.8 × 0.85 = 2.72 s.
				timeSpeed *= 0.85f;
			}
		}
		
		protected void Update () {
			if (!wasHit)
			{
			if (!hasReachTarget)
			{
				if (!readyToMove) 
				{
					// Stays not ready, and hidden, until the lane's gun animation reports it has
					// fired.
					readyToMove = EnemyControl.instance.AnimateGun(myLane);
					if (readyToMove) 
					{
						SoundManager.instance.PlaySound(shootSound);
						if (myLane == 1) {
							// The top lane's smoke is tilted with the gun's rotation; the other
							// lanes use unrotated smoke.
							EffectManager.instance.CreateEffect(startUp, EnemyControl.instance.GetUpRotation(), EffectManager.EffectName.GunSmoke);
						} else
							EffectManager.instance.CreateEffect(myLane == 2 ? startMid : startDown, EffectManager.EffectName.GunSmoke);
					}
				}
				else
				{
					DoMove();
					if (CheckReachTarget())
					{
						SoundManager.instance.PlaySound(reachTargetSound);
						DoReachTarget();
					}
				}
			}
			}
			else
			{
				DoAfterHit();	
			}
			Animate();
			// Destroy is deferred to the end of the frame, so these still run on the frame the
			// enemy is destroyed.
			CheckHitShield();
		}
		public virtual void RandomLane(int lane)
		{
			myLane = lane;
			if (lane == 1)
			{
				transform.position = startUp;
				endPosition = CharacterControl.TARGET_UP;
			}
			else if (lane == 2)
			{
				transform.position = startMid;
				endPosition = CharacterControl.TARGET_MID;
			}
			else if (lane == 3)
			{
				transform.position = startDown;
				endPosition = CharacterControl.TARGET_DOWN;
			}
			// Registers the enemy with EnemyManager; Hit, DoReachTarget and DoHitShield remove it
			// again.
			EnemyManager.instance.AddToList(gameObject);
			startPosition = transform.position;
		}

		public virtual void MoveToBoss1(bool isLeft)
		{
			// Reads startPosition, so call it after RandomLane. The left offset shot is faster
			// (0.7) and the right one slower (1.3).
			startPosition = startPosition + new Vector3(isLeft ? -1.7f : 1.7f, 0, 0);
			transform.position = startPosition;
			timeSpeed *= isLeft ? 0.7f : 1.3f;
		}
		
		protected virtual void DoMove()
		{
			timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			// Lerp clamps at 1, so the shot rests on endPosition once timer exceeds timeSpeed.
			transform.position = Vector3.Lerp(startPosition, endPosition, timer/timeSpeed);
		}
		protected virtual bool CheckReachTarget()
		{
			// Tests the lower-left corner of the sprite, taken as position minus half the scale,
			// against the character's hit box.
			float pX = transform.position.x - transform.localScale.x/2;
			float pY = transform.position.y - transform.localScale.y/2;
			
			if (pX < CharacterControl.HIT_X && pY < CharacterControl.HIT_Y)
			{
				hasReachTarget = true;
				// Resets timer so that subclasses can reuse it to time what happens after arrival.
				timer = 0f;
				return true;
			}
			return false;
		}
		protected virtual void DoReachTarget()
		{
			EffectManager.instance.CreateEffect(endPosition, EffectManager.EffectName.Bomb);
			CharacterControl.instance.Hit(atk);
			EnemyManager.instance.Remove(gameObject);
			Destroy(gameObject);
		}
		public virtual void Hit()
		{
			SoundManager.instance.PlaySound(hitSound);
			ComboManager.instance.AddCombo();
			EnemyManager.instance.Remove(gameObject);
			timer = 0f;
			wasHit = true;
			if (myLane == 1)
			{
				// Fly-off points lie to the right at z 5, up for lanes 1 and 2 and down for lane
				// 3.
				afterHitTarget = new Vector3(9f, 6f, 5f);
			}
			else if (myLane == 2)
			{
				afterHitTarget = new Vector3(9f, 4f, 5f);
			}
			else if (myLane == 3)
			{
				afterHitTarget = new Vector3(9f, -6f, 5f);
			}
			afterHitStart = transform.position;
			CalculateAngle();
		}
		protected virtual void CalculateAngle()
		{
			// Vector3.Angle is unsigned (0 to 180), so lane 3, which flies downward, mirrors it. A
			// lane 1 path of (9, 6) gives about 33.7°, so z 213.7.
			float angle = Vector3.Angle(afterHitTarget- afterHitStart, new Vector3(1,0,0));
			Quaternion q = Quaternion.identity;
			q.eulerAngles = new Vector3(0, 0, myLane == 3 ? 180 - angle : 180 + angle);
			transform.rotation = q;
		}
		protected virtual void DoAfterHit()
		{
			timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) || SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion) ? SkillSlow.NewTimeScale : 1.0f);
			float flyAwaySpeed = 30f;
			// Fly-off runs at 30 units per second; a 15-unit path takes 0.5 s.
			float timeNeeded = Vector3.Magnitude(afterHitTarget - afterHitStart)/flyAwaySpeed;
			transform.position = Vector3.Lerp(afterHitStart, afterHitTarget, timer/timeNeeded);
			if (timer >= timeNeeded)
			{
				Destroy(gameObject);
			}
		}
		protected virtual void Animate()
		{
		}
		protected void CheckHitShield()
		{
			//check shield
			if (SkillManager.instance.isUsingSkill(SkillManager.Skills.shield))
			{
				Vector2 enemyPos = new Vector2(transform.position.x, transform.position.y);
				if (Vector2.Distance(enemyPos, SkillShield.position) <= SkillShield.radius)
				{
					DoHitShield();
					// Returns so that a shot inside both the shield and the lightning band is
					// handled once.
					return;
				}
			}
			//check lightning
			if (SkillManager.instance.isUsingSkill(SkillManager.Skills.lighting))
			{
				float upBound = transform.position.y + transform.localScale.y/2;
				float downBound = transform.position.y - transform.localScale.y/2;
				// Hits when the sprite's vertical span overlaps the lightning band.
				if (upBound > SkillLightning.instance.getDownBound() && downBound < SkillLightning.instance.getUpBound())
				{
					DoHitShield();
				}
			}
		}
		public virtual void DoHitShield()
		{
			// A blocked shot counts as a defence and adds to the combo, but deals no damage.
			EffectManager.instance.CreateEffect(transform.position, EffectManager.EffectName.Bomb);
			EnemyManager.instance.Remove(gameObject);
			ComboManager.instance.AddCombo();
			ScoreManager.instance.Defend();
			Destroy(gameObject);
		}
	}
