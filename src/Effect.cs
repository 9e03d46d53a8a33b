/*
 * Plays a sprite-sheet animation of frameCount frames over an xTile×yTile atlas. It either loops
 * or destroys itself after one pass, and it can fade out over the last fifth of that pass.
 */
using UnityEngine;

public class Effect : MonoBehaviour {
	public bool isContinuous;
	public bool toFadeOut;
	public int xTile;
	public int yTile;
	public int frameCount;
	public float interval = 0.1f;
	protected float timer;
	
	// Use this for initialization
	protected virtual void Start () {
		Animate();
	}
	
	// Update is called once per frame
	protected virtual void Update () {
		Animate();
		if (toFadeOut)
		{
			FadeOut();
		}
	}
	protected void Animate()
	{
		// Only the time skill slows effects; vast explosion does not.
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) ? SkillSlow.NewTimeScale : 1.0f);
		if (timer > frameCount*interval)
		{
			// Looping effects wrap to frame 0; one-shot effects are destroyed and keep their last
			// frame.
			if (isContinuous)
			{
				timer = 0f;	
			}
			else
			{
				Destroy(gameObject);
				return;
			}
		}
		
		// Frames run left to right, then down. For example, with xTile 4 and yTile 2, frame 5
		// gives u 1, v 1 and offset (0.25, 0).
		int frame = (int)(timer/interval);
		Vector2 tileScale =  new Vector2(1.0f/xTile, 1.0f/yTile);
		int u = frame % xTile;
		int v = frame / xTile;
		Vector2 tileOffset = new Vector2(u*tileScale.x, 1.0f - tileScale.y - v*tileScale.y);
		renderer.material.SetTextureOffset("_MainTex", tileOffset);
		renderer.material.SetTextureScale("_MainTex", tileScale);
	}
	protected void FadeOut()
	{
		// The timer is advanced here as well as in Animate, so with toFadeOut each Update adds the
		// scaled delta twice.
		timer += Time.deltaTime * (SkillManager.instance.isUsingSkill(SkillManager.Skills.time) ? SkillSlow.NewTimeScale : 1.0f);
		float totalTime = 0.2f*frameCount*interval;
		// With frameCount 10 and interval 0.1, fading starts at 0.8 s, and at 0.9 s the colour is
		// halfway from gray to clear.
		if ((timer-0.8f*frameCount*interval) > 0)
		renderer.material.color = Color.Lerp(Color.gray, Color.clear, (timer-0.8f*frameCount*interval)/totalTime);
	}
}
