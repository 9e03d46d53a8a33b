// Scene 1, the main menu, built as the scripts look it up.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static void Menu()
		{
		}
	}
}
