// Scene 2, the battle, built as the scripts look it up.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static void Battle()
		{
		}
	}
}
