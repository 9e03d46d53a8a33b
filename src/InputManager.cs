using UnityEngine;

/// <summary>
/// Reads the pointer (mouse button 0, which is also the first touch on a phone) for the rest of
/// the game: the press, the release, swipes and the object under the pointer.
/// </summary>
public class InputManager : MonoBehaviour {

	public static InputManager instance;

	public enum SwipeDirection { up, right, down, all }

	/// <summary>
	/// Shortest press-to-release distance, in pixels, that counts as a swipe.
	/// </summary>
	public float swipeThreshold = 50f;

	private Vector3 pressPosition;
	private bool hasPress;

	/// <summary>
	/// True only in the frame a press starts.
	/// </summary>
	public bool isDown {
		get { return Input.GetMouseButtonDown(0); }
	}

	/// <summary>
	/// True only in the frame a press ends.
	/// </summary>
	public bool isUp {
		get { return Input.GetMouseButtonUp(0); }
	}

	void Awake () {
		instance = this;
		hasPress = false;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			pressPosition = Input.mousePosition;
			hasPress = true;
		}
	}

	/// <summary>
	/// True in the frame the press ends, when the pointer has moved past swipeThreshold since the
	/// press. A mostly vertical swipe is up or down; a mostly sideways one is right (the hero only
	/// strikes forward). all matches any swipe.
	/// </summary>
	public bool isSwipe(SwipeDirection direction) {
		// A press and release in the same frame has not moved.
		if(!hasPress || !Input.GetMouseButtonUp(0) || Input.GetMouseButtonDown(0)) {
			return false;
		}
		Vector3 delta = Input.mousePosition - pressPosition;
		if(new Vector2(delta.x, delta.y).magnitude < swipeThreshold) {
			return false;
		}
		SwipeDirection swiped;
		if(Mathf.Abs(delta.y) > Mathf.Abs(delta.x)) {
			swiped = delta.y > 0 ? SwipeDirection.up : SwipeDirection.down;
		}
		else {
			swiped = SwipeDirection.right;
		}
		return direction == SwipeDirection.all || direction == swiped;
	}

	/// <summary>
	/// The object whose collider is under the pointer, or null.
	/// </summary>
	public GameObject GetCurrentGO() {
		Camera cam = Camera.main;
		if(cam == null) {
			return null;
		}
		RaycastHit hit;
		if(Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit)) {
			return hit.collider.gameObject;
		}
		return null;
	}
}
