// Stand-in for the iTween plug-in: PutOnPath on a Catmull-Rom spline through the points; DrawPath is an editor gizmo, nothing to draw.
using UnityEngine;

public class iTween
{
	// Places the object at fraction percent (0 start, 1 end) of the smooth path through the points;
	// past 1 the last piece of curve carries on.
	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		target.transform.position = PointOnPath(path, percent);
	}

	public static void DrawPath(Vector3[] path, Color color)
	{
	}

	public static void DrawPath(Transform[] path, Color color)
	{
	}

	static Vector3 PointOnPath(Vector3[] path, float t)
	{
		int n = path.Length;
		if (n == 1) return path[0];
		// control points: the path with one extra point before and after, mirrored (wrapped on a closed path)
		Vector3[] pts = new Vector3[n + 2];
		for (int i = 0; i < n; i++) pts[i + 1] = path[i];
		if (n > 2 && path[0] == path[n - 1])
		{
			pts[0] = path[n - 2];
			pts[n + 1] = path[1];
		}
		else
		{
			pts[0] = path[0] + (path[0] - path[1]);
			pts[n + 1] = path[n - 1] + (path[n - 1] - path[n - 2]);
		}
		int sections = n - 1;
		t = Mathf.Max(t, 0f);
		int s = Mathf.Min(Mathf.FloorToInt(t * sections), sections - 1);
		float u = t * sections - s;
		Vector3 a = pts[s], b = pts[s + 1], c = pts[s + 2], d = pts[s + 3];
		return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u)
			+ (2f * a - 5f * b + 4f * c - d) * (u * u)
			+ (-a + c) * u
			+ 2f * b);
	}
}
