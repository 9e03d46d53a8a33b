using UnityEngine;

/// <summary>
/// The tutorial teacher with a speech bubble. The bubble's words are pictures: the child "text"
/// shows frame number index of a sheet of tileX by tileY text pictures.
/// Children: "teacher", "bubble", "text".
/// </summary>
public class TutorialObject : MonoBehaviour {

	public int tileX = 4;
	public int tileY = 5;

	/// <summary>
	/// Sets the text picture; whether it is seen is up to ShowTeacher.
	/// </summary>
	public void ShowText(int index) {
		Transform text = transform.Find("text");
		if(text != null) {
			SpriteAnimator.AnimateToIndex(text.renderer, tileX, tileY, index);
		}
	}

	/// <summary>
	/// Shows or hides the teacher together with the bubble and its text.
	/// </summary>
	public void ShowTeacher(bool toShow) {
		SetChildActive("teacher", toShow);
		SetChildActive("bubble", toShow);
		SetChildActive("text", toShow);
	}

	private void SetChildActive(string childName, bool active) {
		Transform child = transform.Find(childName);
		if(child != null) {
			child.gameObject.SetActive(active);
		}
	}
}
