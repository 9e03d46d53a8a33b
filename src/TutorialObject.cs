using UnityEngine;

/// <summary>
/// The tutorial teacher with a speech bubble. The bubble's words are pictures: the child "text"
/// shows the text sprite number index ("text0", "text1"...) of the atlas.
/// Children: "teacher", "bubble", "text".
/// </summary>
public class TutorialObject : MonoBehaviour {

	/// <summary>
	/// Sets the text picture; whether it is seen is up to ShowTeacher.
	/// </summary>
	public void ShowText(int index) {
		transform.Find("text").GetComponent<UISprite>().spriteName = "text" + index;
	}

	/// <summary>
	/// Shows or hides the teacher together with the bubble and its text.
	/// </summary>
	public void ShowTeacher(bool toShow) {
		transform.Find("teacher").gameObject.SetActive(toShow);
		transform.Find("bubble").gameObject.SetActive(toShow);
		transform.Find("text").gameObject.SetActive(toShow);
	}
}
