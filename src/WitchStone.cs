/*
 * Animates the witch's stone by looping four tiles of a 24 by 16 sprite sheet, chosen by the
 * current stone type. Glow switches the tile set and Show turns the renderer on or off. It starts
 * on the ice set.
 */
using UnityEngine;

public class WitchStone : MonoBehaviour {

	public static WitchStone instance;
	
	public enum StoneType{idle = 0,ice = 1 ,warp = 2,barrier = 3 ,meteor = 4};
	private StoneType currentType;

	private readonly int tileX = 24;
	private readonly int tileY = 16;
	private readonly float interval = 0.1f;
	private float timer;

	/// <summary>
	/// Maps a stone type and a frame from 0 to 3 to a tile on the sheet; idle, or any frame outside
	/// 0 to 3, returns tile 0.
	/// </summary>
	public static int getIndex(StoneType type,int index){
		switch (type) {
		case StoneType.ice:
			if(index == 0){
				return 116;
			}
			else if(index == 1){
				return 117;
			}
			else if(index == 2){
				return 140;
			}
			else if(index == 3){
				return 141;
			}
			break;
		case StoneType.warp:
			if(index == 0){
				return 118;
			}
			else if(index == 1){
				return 119;
			}
			else if(index == 2){
				return 142;
			}
			else if(index == 3){
				return 143;
			}
			break;
		case StoneType.barrier:
			if(index == 0){
				return 164;
			}
			else if(index == 1){
				return 165;
			}
			else if(index == 2){
				return 188;
			}
			else if(index == 3){
				return 189;
			}
			break;
		case StoneType.meteor:
			if(index == 0){
				return 166;
			}
			else if(index == 1){
				return 167;
			}
			else if(index == 2){
				return 190;
			}
			else if(index == 3){
				return 191;
			}
			break;
		}
		return 0;
	}
	
	void Awake(){
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		// Sets the first ice frame straight away so the stone is drawn before the first Update
		// runs.
		SpriteAnimator.AnimateToIndex (renderer, tileX, tileY, 116);
		currentType = StoneType.ice;
		timer = 0;
	}
	
	// Update is called once per frame
	void Update () {

		int index = Mathf.FloorToInt (timer / interval);
		if (index >= 4) {
			// Subtracting instead of zeroing keeps the overshoot: a timer of 0.43 becomes 0.03, so
			// frames stay in step with elapsed time.
			timer -= 4*interval;
			index = 0;
		}

		SpriteAnimator.AnimateToIndex (renderer, tileX, tileY, getIndex(currentType,index));
		timer += Time.deltaTime * ((SkillManager.instance.isUsingSkill (SkillManager.Skills.time) || SkillManager.instance.isUsingSkill (SkillManager.Skills.vastExplosion))?SkillSlow.NewTimeScale:1f);
	}
	
	public void Glow(StoneType type){
		// Only the tile set changes and the timer keeps running, so the new set starts on
		// whichever frame is current.
		currentType = type;
	}

	public void Show(bool toShow){
		renderer.enabled = toShow;
	}

}
