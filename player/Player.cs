// The start: a console program doing the Unity player's part. It registers the scene table and the
// Resources, loads level 0 and then runs the typed commands, one per line, in 1/60 s frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace PlayerApp
{
	public static class Player
	{
		/// <summary>
		/// Computed once, from the screen size when Player is first used; swipe presses start here.
		/// </summary>
		static readonly Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);

		public static void Main(string[] args)
		{
			int seed = 0;
			string prefs = "playerprefs.txt";
			// The condition i + 1 < args.Length skips a flag that is the last word and so has no
			// value; unknown words are passed over.
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--seed") seed = int.Parse(args[++i]);
				else if (args[i] == "--prefs") prefs = args[++i];
			}
			Start(seed, prefs);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string output = Run(line);
				if (output == null) break;
				Console.Write(output);
			}
		}

		/// <summary>Registers scenes and Resources, opens the prefs and loads level 0.</summary>
		public static void Start(int seed, string prefsFile)
		{
			Engine.Reset();
			// The seed is set before any scene is built, so random calls made while building level
			// 0 already follow it.
			UnityEngine.Random.seed = seed;
			PlayerPrefs.Open(prefsFile);
			Scenes.Register();
			Engine.LoadLevelNow(0);
		}

		/// <summary>Runs one command; returns what it prints, or null for quit.</summary>
		public static string Run(string line)
		{
			// The line is split into at most two parts, the command and everything after it, so an
			// argument may contain spaces.
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			// A blank line prints nothing and keeps the loop going.
			if (words.Length == 0) return "";
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "quit":
					return null;
				case "wait":
					float seconds;
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait needs seconds\n";
					Engine.RunSeconds(seconds);
					return "";
				case "tap":
				case "hold":
					// tap presses and releases across two frames; hold only presses, and a later
					// release lifts at Input.mousePosition.
					GameObject go = Pickable(arg);
					if (go == null) return "no object " + arg + "\n";
					Vector3 point = Camera.main.WorldToScreenPoint(go.transform.position);
					Input.Press(point);
					Engine.Frame();
					if (words[0] == "tap") { Input.Release(point); Engine.Frame(); }
					return "";
				case "release":
					Input.Release(Input.mousePosition);
					Engine.Frame();
					return "";
				case "swipe":
					// Only up, down and right are accepted; anything else maps to zero and is
					// refused.
					Vector3 dir = arg == "up" ? Vector3.up : arg == "down" ? Vector3.down : arg == "right" ? Vector3.right : Vector3.zero;
					if (dir == Vector3.zero) return "swipe up, right or down\n";
					Input.Press(centre);
					Engine.Frame();
					// The release lands 200 pixels from the press, so a swipe up from the centre
					// ends 200 pixels higher.
					Input.Release(centre + dir * 200f);
					Engine.Frame();
					return "";
				case "key":
					KeyCode key;
					// The argument is upper-cased before parsing, so "a" and "A" name the same
					// key.
					if (!Enum.TryParse(arg.ToUpperInvariant(), out key)) return "no key " + arg + "\n";
					Input.Key(key);
					Engine.Frame();
					return "";
				case "click":
					return Click(arg);
				case "show":
					return Show(arg);
			}
			return "unknown command " + words[0] + "\n";
		}

		/// <summary>An active object of that name, one with a collider first.</summary>
		static GameObject Pickable(string name)
		{
			// Objects with colliders are searched first, so a tappable object wins over another of
			// the same name; GameObject.Find is the fallback.
			foreach (Collider c in UnityEngine.Object.FindObjectsOfType<Collider>())
				if (c.gameObject.name == name) return c.gameObject;
			return GameObject.Find(name);
		}

		static string Click(string path)
		{
			GameObject go = FindUI(path);
			if (go == null) return "no button " + path + "\n";
			// UIButtonMessage handlers are called directly. An object with only a Button component
			// gets a GUI click at the screen centre instead.
			UIButtonMessage[] messages = go.GetComponents<UIButtonMessage>();
			if (messages.Length == 0)
			{
				if (go.GetComponent<global::Button>() == null) return "no button " + path + "\n";
				GUI.Click(new Vector2(Screen.width / 2f, Screen.height / 2f));
			}
			foreach (UIButtonMessage m in messages) m.OnClick();
			Engine.Frame();
			return "";
		}

		/// <summary>An active object by path from a root ("Menu/Shop/Buy") or by name anywhere.</summary>
		public static GameObject FindUI(string path)
		{
			GameObject go = GameObject.Find(path);
			// With a slash only GameObject.Find's path lookup is tried; a bare name falls back to
			// a scan for an active object with that exact name.
			if (go != null || path.Contains("/")) return go;
			foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
				if (t.gameObject.name == path && t.gameObject.activeInHierarchy) return t.gameObject;
			return null;
		}

		static string Show(string path)
		{
			var sb = new StringBuilder();
			// Every show output starts with the number of the loaded level.
			sb.Append("level ").Append(Application.loadedLevel).Append('\n');
			if (path.Length > 0)
			{
				GameObject go = FindUI(path);
				if (go == null) return sb.Append("no object ").Append(path).Append('\n').ToString();
				// A named object is described from its full path with widths; with no path, every
				// active root is described without widths.
				Describe(go.transform, PathOf(go.transform), sb, true);
			}
			else
				foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
					if (t.parent == null && t.gameObject.activeSelf) Describe(t, t.gameObject.name, sb, false);
			return sb.ToString();
		}

		static string PathOf(Transform t) { return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name; }

		static void Describe(Transform t, string path, StringBuilder sb, bool widths)
		{
			GameObject go = t.gameObject;
			// Returning here also skips every child of an inactive object.
			if (!go.activeSelf) return;
			foreach (UILabel l in go.GetComponents<UILabel>()) sb.Append(path).Append(" label \"").Append(l.text).Append("\"\n");
			// fillAmount is printed only when it is below 1, with two decimals, so a half-filled
			// sprite prints fill 0.50.
			foreach (UISprite s in go.GetComponents<UISprite>())
				sb.Append(path).Append(" sprite ").Append(s.spriteName).Append(s.fillAmount < 1f ? " fill " + s.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : "").Append('\n');
			// Under a named path, renderer pieces show their width too (the HUD's bars are sized so).
			if (widths && go.renderer != null && go.GetComponent<UIWidget>() == null)
				sb.Append(path).Append(" width ").Append(t.localScale.x.ToString("0.00", CultureInfo.InvariantCulture)).Append('\n');
			foreach (TextMesh m in go.GetComponents<TextMesh>()) sb.Append(path).Append(" text \"").Append(m.text).Append("\"\n");
			foreach (GUIText g in go.GetComponents<GUIText>()) sb.Append(path).Append(" text \"").Append(g.text).Append("\"\n");
			foreach (Transform c in t) Describe(c, path + "/" + c.gameObject.name, sb, widths);
		}
	}
}
