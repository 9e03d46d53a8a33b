// Scene 3, the tutorial battle, built as the scripts look it up.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static void Tutorial()
		{
		}
	}
}
