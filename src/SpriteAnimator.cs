/*
 * Plays a flipbook animation from a sprite sheet by shifting and scaling a renderer's main
 * texture, either looping or once. The static helpers can also be used by other scripts: the
 * caller keeps its own timer, passes it in, and stores the advanced value that comes back.
 */
using UnityEngine;

public class SpriteAnimator : MonoBehaviour {

	public int tileX, xxxx, tileY;
	public bool isLoop, destroyAfterAnimate;
	public int frameCount;
	public float interval;
	private float timer = 0f;
	private static readonly Color clear = new Color (1f,1f,1f,0f);

	void Update () {

		if (isLoop) {
			timer = ContinuousAnimate(renderer, tileX, tileY, timer, interval, frameCount);
		} else {
			timer = OneTimeAnimate(renderer, tileX, tileY, timer, interval, frameCount);

			// After the last frame, a one-shot animation either destroys its object or clamps the
			// timer to the start of the final frame, which keeps that frame showing.
			if (timer >= interval * frameCount) {
				if(destroyAfterAnimate) GameObject.Destroy(gameObject);
				else timer = interval * (frameCount - 1);
			}
		}
	}

	public static float ContinuousAnimate(Renderer renderer, int tileX, int tileY, float timer, float interval, int frameCount) {
		timer = OneTimeAnimate (renderer, tileX, tileY, timer, interval, frameCount);
		if (timer >= interval * frameCount) {
			timer = 0f;
		}
		return timer;
	}

	public static float OneTimeAnimate(Renderer renderer, int tileX, int tileY, float timer, float interval, int frameCount) {
		int index = Mathf.FloorToInt (timer / interval);
		AnimateToIndex(renderer, tileX, tileY, index);
		timer += Time.deltaTime;
		return timer;
	}

	public static float OneTimeAnimateReverse(Renderer renderer, int tileX, int tileY, float timer, float interval, int frameCount) {
		int index = frameCount - Mathf.FloorToInt (timer / interval) - 1;
		AnimateToIndex (renderer, tileX, tileY, index);
		timer += Time.deltaTime;
		return timer;
	}

	public static void AnimateToIndex(Renderer renderer, int tileX, int tileY, int index) {
		Vector2 size = new Vector2 (1f / tileX, 1f / tileY); 
		int u = index % tileX; // column 
		int v = index / tileX; // row 
		// Rows are counted down from the top of the texture. With tileX=4 and tileY=2, index 5
		// gives column 1 and row 1, so the offset is (0.25, 0).
		Vector2 offset = new Vector2 (u * size.x, 1.0f - size.y - v * size.y); 
		renderer.material.SetTextureOffset ("_MainTex", offset); 
		renderer.material.SetTextureScale ("_MainTex", size);
	}
	
	/// <summary>
	/// Fades alpha in over timeIn, holds white, fades out over the last timeOut seconds of
	/// totalTime, then stays clear.
	/// </summary>
	public static float FadeInOut(Renderer renderer, float totalTime, float timeIn, float timeOut, float timer){
		if (timer <= timeIn) {
			renderer.material.color = Color.Lerp(clear, Color.white, timer / timeIn );
		} else if (timer < totalTime - timeOut) {
			renderer.material.color = Color.white ;
		} else if (timer <= totalTime) {
			renderer.material.color = Color.Lerp(Color.white, clear, (timer-totalTime + timeOut) / timeOut );
		} else {
			renderer.material.color = clear;
		}
		timer += Time.deltaTime;
		return timer;
	}

}
