/*
 * Drives a wind value that every Leaf reads through the static instance. It also spawns one leaf
 * per second at a random x in -4.5..4.5, height 5.5 and integer depth -10..3.
 */
using UnityEngine;

public class LeafManager : MonoBehaviour {

	public GameObject leaf;
	private float windTimer;
	private float windTime;

	private float leafTimer;

	private float lerpTimer;
	private float oldWind;
	private float newWind;

	public float wind { get; private set; }

	public static LeafManager instance;

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		wind = -0.5f;
		windTime = Random.Range(2,5);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(1)) {
		}
		windTimer += Time.deltaTime;
		// Every 4 or 5 seconds (integer Random.Range) a new target in -3..3 is picked. The wind
		// eases to it over 1 second, holds for 1, then eases back to 0 over the next second and
		// stays at 0.
		if(windTimer >= windTime) {
			windTime = Random.Range(4,6);
			lerpTimer = 0;
			windTimer= 0;
			oldWind = wind;
			newWind = Random.Range(-3f, 3f);
		}
		lerpTimer += Time.deltaTime;
		if(lerpTimer < 1){
			wind = Mathf.Lerp(oldWind, newWind, lerpTimer);
		} else if (lerpTimer < 2) {
			wind = wind;
		} else if (lerpTimer < 3) {
			wind = Mathf.Lerp(newWind, 0, lerpTimer-2);
		} else {
			wind = 0;
		}
		leafTimer += Time.deltaTime;
		if(leafTimer >= 1) {
			leafTimer = 0;
			GameObject leafClone = Instantiate(leaf) as GameObject;
			leafClone.transform.position= new Vector3(Random.Range(-4.5f, 4.5f), 5.5f, Random.Range(-10,4));
		}
	}
}
