/*
 * Draws the waypoint path in black as a scene gizmo.
 */
using UnityEngine;

public class TestBoomerang : MonoBehaviour
{
		private void Start()
	{
	}

		private void Update()
	{
	}

		private void OnDrawGizmos()
	{
		iTween.DrawPath(waypoint, Color.black);
	}

		public Transform[] waypoint;
}
