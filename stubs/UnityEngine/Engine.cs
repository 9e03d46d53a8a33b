// Stand-in for Unity's engine: the player loop. Keeps the scene's objects, calls the message methods
// (all Awakes of a load before any Start, Start before the first Update), runs frames, destroys at the
// end of a frame and loads levels through the scene table that the player registers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static bool building;
		static int buildDepth;
		static bool assetMode;
		internal static int pendingLevel = -1;
		public const float frameTime = 1f / 60f;
		/// <summary>Exceptions thrown by message methods: logged and the frame goes on, as in Unity.</summary>
		public static int errors;

		sealed class Scope : IDisposable
		{
			readonly bool wasAsset;
			public Scope(bool asset) { wasAsset = assetMode; assetMode = asset || assetMode; buildDepth++; building = true; }
			public void Dispose() { assetMode = wasAsset; building = --buildDepth > 0; }
		}

		internal static IDisposable Building() { return new Scope(false); }

		/// <summary>Builds a prefab: the objects made in build are assets, outside the scene, never woken.</summary>
		public static GameObject Prefab(Func<GameObject> build)
		{
			using (new Scope(true)) return build();
		}

		internal static void Register(GameObject go)
		{
			if (assetMode) go.asset = true;
			else scene.Add(go);
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in scene.ToArray())
				if (!go.destroyed) yield return go;
		}

		/// <summary>The level table: level n is built by calling its action.</summary>
		public static void RegisterLevel(int level, Action build) { levels[level] = build; }

		/// <summary>Destroys every object of the scene (kept ones too) and forgets pending work.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene) Kill(go);
			scene.Clear();
			toDestroy.Clear();
			pendingLevel = -1;
			errors = 0;
			Time.Reset();
			Input.Reset();
		}

		/// <summary>Loads level n now: destroys what is not kept, builds it, runs its Awakes.</summary>
		public static void LoadLevelNow(int level)
		{
			foreach (GameObject go in scene.ToArray())
				if (!go.transform.root.gameObject.keep) Kill(go);
			scene.RemoveAll(g => g.destroyed);
			Application.loadedLevel = level;
			int first = scene.Count;
			using (Building())
			{
				Action build;
				if (levels.TryGetValue(level, out build)) build();
			}
			foreach (GameObject go in scene.GetRange(first, scene.Count - first))
				if (go.transform.parent == null) Wake(go);
		}

		internal static void Wake(GameObject root)
		{
			if (building || root.asset || !root.activeInHierarchy) return;
			var list = new List<MonoBehaviour>();
			foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>())
				list.Add(b);
			foreach (MonoBehaviour b in list)
				if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in list)
				if (!b.onEnableDone && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) { b.onEnableDone = true; Call(b, "OnEnable"); }
		}

		internal static void Disabled(GameObject root)
		{
			foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(true))
				if (b.onEnableDone && !b.gameObject.activeInHierarchy) { b.onEnableDone = false; Call(b, "OnDisable"); }
		}

		/// <summary>One frame: Starts, Updates, OnGUIs, Starts of objects made meanwhile, then destroys, then a pending level load.</summary>
		public static void Frame()
		{
			Time.BeginFrame(frameTime);
			Input.BeginFrame();
			DestroyPending();
			StartNew();
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour b in live)
				if (Runs(b) && b.started) Call(b, "Update");
			foreach (MonoBehaviour b in live)
				if (Runs(b) && b.started) Call(b, "OnGUI");
			// Objects made during the frame start before its end, even if destroyed in it.
			StartNew();
			GUI.EndFrame();
			EndOfFrame();
		}

		static List<MonoBehaviour> Live()
		{
			var live = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				foreach (Component c in go.components.ToArray())
				{
					var b = c as MonoBehaviour;
					if (b != null) live.Add(b);
				}
			return live;
		}

		static void StartNew()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Live().FindAll(b => Runs(b) && !b.started)).Count > 0)
				foreach (MonoBehaviour b in fresh)
					if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && !b.gameObject.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;
		}

		// Destroys asked for between frames (by a test) go before the next frame's Starts.
		static void DestroyPending()
		{
			while (toDestroy.Count > 0)
			{
				Object[] list = toDestroy.ToArray();
				toDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			scene.RemoveAll(g => g.destroyed);
		}

		static void EndOfFrame()
		{
			DestroyPending();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevelNow(level);
			}
		}

		public static void RunSeconds(float seconds)
		{
			int frames = Mathf.RoundToInt(seconds / frameTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		internal static void DestroyLater(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			var c = obj as Component;
			if (c != null)
			{
				if (c is Transform) return;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			var go = obj as GameObject;
			if (go == null) { obj.destroyed = true; return; }
			if (go.activeInHierarchy) Disabled(go);
			go.transform.SetParent(null);
			Kill(go);
		}

		static void Kill(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
		}

		internal static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name, null);
			if (m == null || m.GetParameters().Length > 0) return;
			Invoke(b, m, null);
		}

		internal static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { errors++; Debug.LogError(e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + m.Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace); }
		}

		internal static MethodInfo FindMethod(Type type, string name, object arg)
		{
			string key = type.FullName + "." + name + (arg == null ? "" : "/1");
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			int want = arg == null ? 0 : 1;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == want)) found = m;
			methods[key] = found;
			return found;
		}
	}
}
