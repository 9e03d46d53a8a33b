using UnityEngine;

/// <summary>
/// A skill offer: tapped, it activates its skill; left alone, it disappears after its life time
/// unless it is forever. Lighting and golem show their lane marker while the bubble lives.
/// </summary>
public class MagicBubble : MonoBehaviour {

	SkillManager.Skills skill;
	SkillManager.SkillDirection direction;
	GameObject skillDirection;
	bool isForever;
	float timer;
	float lifeTime = 3f;

	public void Init (SkillManager.Skills skill, SkillManager.SkillDirection direction) {
		this.skill = skill;
		this.direction = direction;
		if(skill == SkillManager.Skills.lighting || skill == SkillManager.Skills.golem) {
			skillDirection = SkillManager.instance.CreateSkillDirection(direction);
		}
	}

	public void SetForever () {
		isForever = true;
	}

	// Update is called once per frame
	void Update () {
		if(InputManager.instance.isDown && InputManager.instance.GetCurrentGO() == gameObject) {
			SkillManager.instance.ActivateSkill(skill, direction);
			Close();
			return;
		}
		timer += Time.deltaTime;
		if(!isForever && timer >= lifeTime) {
			SkillManager.instance.MagicBubbleDisappear();
			Close();
		}
	}

	void Close () {
		if(skillDirection != null) {
			Destroy(skillDirection);
		}
		Destroy(gameObject);
	}
}
