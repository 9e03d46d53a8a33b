/*
 * Finds the launch velocity that carries a point from start to end in a given time under constant
 * GRAVITY, and moves objects along that arc.
 */
using UnityEngine;

public class Projectile
{
	public static int GRAVITY = -10;

	public static Vector3 getStartSpeed(Vector3 start, Vector3 end, float time)
	{
		return new Vector3(getStartXSpeed(start.x, end.x, time), getStartYSpeed(start.y, end.y, time), 0f);
	}

	public static float getStartXSpeed(float startX, float endX, float time)
	{
		return (endX - startX) / time;
	}

	public static float getStartYSpeed(float startY, float endY, float time)
	{
		// Solves y = startY + vy·t + 0.5·g·t² for vy; with GRAVITY -10, a level one-second flight
		// gets vy = 5.
		return (endY - startY - 0.5f * GRAVITY * time * time) / time;
	}

	public static float MoveAlong(GameObject go, Vector3 start, Vector3 end, float currentTime, float allTime)
	{
		Vector3 startSpeed = getStartSpeed(start, end, allTime);
		float x = start.x + startSpeed.x * currentTime;
		float y = start.y + (startSpeed.y * currentTime + 0.5f * GRAVITY * currentTime * currentTime);
		Vector3 position = new Vector3(x, y, 0f);
		go.transform.position = position;
		currentTime += 0.01f;
		x = start.x + startSpeed.x * currentTime;
		y = start.y + (startSpeed.y * currentTime + 0.5f * GRAVITY * currentTime * currentTime);
		Vector3 to = new Vector3(x, y, 0f);
		// Angle to the point 0.01 later, made negative when descending.
		return Vector3.Angle(to - position, new Vector3(1f, 0f, 0f)) * (((to - position).y < 0f) ? -1 : 1);
	}
}
