using UnityEngine;

/// <summary>
/// Witch's ice shot: cast by the witch rather than fired from a gun, so it flies as soon as it is
/// placed on its lane.
/// </summary>
public class WitchIce : Enemy {

	protected override void Start () {
		base.Start ();
		readyToMove = true;
	}
}
