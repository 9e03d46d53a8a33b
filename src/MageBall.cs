using UnityEngine;

/// <summary>
/// The mage's magic ball. The held ball (WizardControl.magicBall) grows with the charge level; a
/// thrown copy flies along its direction and, at the tower, deals damage by its charge level and
/// pays coins.
/// </summary>
public class MageBall : MonoBehaviour {

	/// <summary>
	/// X where a flying thing hits the tower: the line of the tower's guns, where shots start.
	/// </summary>
	public static float enemyHitX = 3f;

	float speed = 10f;
	Vector3 direction;
	int chargeLevel;
	bool isThrown;
	Vector3 smallest;

	void Awake () {
		smallest = transform.localScale;
	}

	// Update is called once per frame
	void Update () {
		if(!isThrown) {
			// The held ball grows a quarter of its smallest size per level above 1.
			transform.localScale = Vector3.Lerp(transform.localScale, GetScale(WizardControl.instance.currentChargeLevel), 5 * Time.deltaTime);
			return;
		}
		transform.position += direction * speed * Time.deltaTime;
		if(transform.position.x >= enemyHitX) {
			// Damage is the charge level, 20% more with the ball damage upgrade.
			float damage = chargeLevel;
			if(ShopManager.isUpBallDamage()) {
				damage *= 1.2f;
			}
			EnemyControl.instance.AttackEnemy(damage);
			// The witch's barrier cancels the hit: no coins, effect or sound.
			if(EnemyControl.instance.isBossing && WitchBarrier.instance != null) {
				Destroy(gameObject);
				return;
			}
			CoinManager.instance.AddCoinWithAttack(chargeLevel, transform.position);
			EffectManager.instance.CreateEffect(transform.position, EffectManager.EffectName.TowerHitEffect);
			SoundManager.instance.PlaySound(SoundManager.SoundType.chargeHit);
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Starts the flight from the held ball, at the size of the charge level.
	/// </summary>
	public void Throw(Vector3 dir, int chargeLevel) {
		isThrown = true;
		direction = dir;
		this.chargeLevel = chargeLevel;
		transform.position = WizardControl.instance.magicBall.transform.position;
		transform.localScale = GetScale(chargeLevel);
	}

	public void ToSmallest () {
		transform.localScale = smallest;
	}

	Vector3 GetScale (int level) {
		return smallest * (1 + 0.25f * (Mathf.Max(level, 1) - 1));
	}
}
