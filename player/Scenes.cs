// The player's scene table and Resources: each level is built in code with the objects, components,
// inspector fields and named children that the game's scripts look up.
using System;
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static bool registered;

		public static void Register()
		{
			Engine.RegisterLevel(0, Boot);
			Engine.RegisterLevel(1, Menu);
			Engine.RegisterLevel(2, Battle);
			Engine.RegisterLevel(3, Tutorial);
			if (registered) return;
			registered = true;
			RegisterResources();
		}

		static void Boot()
		{
			Obj("Unity").AddComponent<Unity>();
			Obj("SoomlaManager").AddComponent<SoomlaManager>();
			Obj("LeaderboardManager").AddComponent<LeaderboardManager>();
		}

		static partial void RegisterMenuResources();
		static partial void RegisterBattleResources();
		static partial void RegisterTutorialResources();
		static partial void RegisterSkillResources();
		static partial void RegisterBossResources();

		static void RegisterResources()
		{
			RegisterMenuResources();
			RegisterBattleResources();
			RegisterTutorialResources();
			RegisterSkillResources();
			RegisterBossResources();
		}

		/// <summary>A new object, under parent when one is given, with the components of those types.</summary>
		public static GameObject Obj(string name, GameObject parent = null, params Type[] components)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent.transform);
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		/// <summary>A child by path under parent, made where missing.</summary>
		public static GameObject Child(GameObject parent, string path)
		{
			GameObject at = parent;
			foreach (string part in path.Split('/'))
			{
				Transform t = at.transform.Find(part);
				at = t != null ? t.gameObject : Obj(part, at);
			}
			return at;
		}

		/// <summary>A button: a UIButtonMessage that sends functionName to target when clicked.</summary>
		public static GameObject Button(GameObject go, Component target, string functionName)
		{
			var m = go.AddComponent<UIButtonMessage>();
			m.target = target.gameObject;
			m.functionName = functionName;
			return go;
		}

		/// <summary>A tap target: a box collider of the object's size.</summary>
		public static GameObject Tappable(GameObject go)
		{
			go.AddComponent<BoxCollider>();
			return go;
		}

		/// <summary>A blank placeholder for missing art or sound under a Resources path.</summary>
		public static void Blank<T>(params string[] paths) where T : UnityEngine.Object, new()
		{
			foreach (string p in paths)
			{
				var o = new T();
				o.name = p.Substring(p.LastIndexOf('/') + 1);
				Resources.Register(p, o);
			}
		}

		/// <summary>A prefab under a Resources path, built as an asset outside the scene.</summary>
		public static GameObject Prefab(string path, Action<GameObject> build, params Type[] components)
		{
			GameObject go = Engine.Prefab(() =>
			{
				GameObject root = Obj(path.Substring(path.LastIndexOf('/') + 1), null, components);
				if (build != null) build(root);
				return root;
			});
			Resources.Register(path, go);
			return go;
		}
	}
}
