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
			renderer.material.color = Color.Lerp (clear, Color.white, moveTimer / (speedTime / 10f));
		} else if (moveTimer > speedTime * 9f / 10f) {
			// The fade-out starts at 0.9 * speedTime and reaches clear at speedTime.
			renderer.material.color = Color.Lerp(Color.white,clear,(moveTimer-speedTime*0.9f)/(speedTime/10f));
		} else{
			renderer.material.color = Color.white;
		}

		moveTimer += Time.deltaTime;

		if (moveTimer > speedTime) {
			GameObject.Destroy(gameObject);
		}
	}

	public void SetMovement(Vector3 start, Vector3 end) {
		this.start = start;
		this.end = end;
	}
}
