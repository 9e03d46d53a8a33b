/*
 * Two integer constants name the send modes: reliable is 0 and unreliable is 1.
 */
using UnityEngine;

public class GameCenterDataSendType
{
	public const int RELIABLE = 0;
	public const int UNRELIABLE = 1;
}
