using UnityEngine;

/// <summary>
/// Slides once from start to end over speedTime, then destroys itself. SetMovement must be called
/// before Start runs.
/// </summary>
public class TutorialHand : MonoBehaviour {
	Vector3 start, end;
	float moveTimer = 0f, speedTime = 1.2f;
	Color clear = new Color (1f,1f,1f,0f);

	// Use this for initialization
	void Start () {
		transform.position = start;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.Lerp (start, end, moveTimer / speedTime);

		if (moveTimer < speedTime/10f) {
			// The fade-in spans speedTime/5 but stops after speedTime/10, so it only reaches half
			// opacity before jumping to white.
			renderer.material.color = Color.Lerp (clear, Color.white, moveTimer / (speedTime / 5f));
		} else if (moveTimer > speedTime * 9f / 10f) {
			// The fade-out starts at 0.9 * speedTime at half strength and reaches clear at
			// speedTime.
			renderer.material.color = Color.Lerp(Color.white,clear,(moveTimer-speedTime*0.8f)/(speedTime/5f));
		} else{
			renderer.material.color = Color.white;
		}

		moveTimer += Time.deltaTime;

		if (moveTimer > speedTime) {
			GameObject.Destroy(this.gameObject);
		}
	}

	public void SetMovement(Vector3 start, Vector3 end) {
		this.start = start;
		this.end = end;
	}
}
