using UnityEngine;

/// <summary>
/// One of the dragon's three heads ("up", "mid", "down"). Its sheet is tileX fire frames wide
/// (frame 1 is the closed mouth) and tileY rows high, the second row being the blink (hit) look.
/// </summary>
public class DragonHead : MonoBehaviour {

	public int tileX = 3;
	public int tileY = 2;

	private int frame = 1;
	private bool isBlink;

	void Start () {
		Show();
	}

	public void ToBlink(bool toBlink) {
		isBlink = toBlink;
		Show();
	}

	/// <summary>
	/// Shows fire frame 1 to tileX; EnemyControl calls it every frame of the shot.
	/// </summary>
	public void Fire(int fireFrame) {
		frame = Mathf.Clamp(fireFrame, 1, tileX);
		Show();
	}

	private void Show() {
		SpriteAnimator.AnimateToIndex(renderer, tileX, tileY, (isBlink ? tileX : 0) + frame - 1);
	}
}
