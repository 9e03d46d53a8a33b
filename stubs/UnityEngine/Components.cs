// Stand-in for Unity's engine: Renderer/Material/Texture state, AudioSource/AudioClip/AudioListener
// (state only, no sound), TextMesh, GUIText, GUI.Button, Camera (orthographic, screen point to
// world), Collider/BoxCollider and Physics.Raycast (nearest collider under a screen point).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D() { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;

		public void SetTextureOffset(string property, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string property, Vector2 scale) { mainTextureScale = scale; }
		public Vector2 GetTextureOffset(string property) { return mainTextureOffset; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled = true;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class AudioClip : Object
	{
		public float length = 0.5f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop, mute, playOnAwake;
		public AudioClip lastPlayed;
		bool playing;
		float started;

		// A clip plays for its length in real time, a looping one until stopped.
		public bool isPlaying { get { return playing && clip != null && (loop || Time.realtimeSinceStartup - started < clip.length); } }

		public void Play() { playing = true; started = Time.realtimeSinceStartup; lastPlayed = clip; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUIStyle { }

	public static class GUI
	{
		static Vector2? click;

		/// <summary>The player's click for the next OnGUI pass, in GUI coordinates (y from the top).</summary>
		public static void Click(Vector2 point) { click = point; }

		internal static void EndFrame() { click = null; }

		public static bool Button(Rect r, string text) { return click.HasValue && r.Contains(click.Value); }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box of size (in local units) around its object's position, scaled by the object's scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public static class Physics
	{
		/// <summary>A ray along z: the nearest enabled box collider of an active object whose x-y bounds hold the ray's origin.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (BoxCollider b in go.GetComponents<BoxCollider>())
				{
					if (!b.enabled) continue;
					Vector3 s = Vector3.Scale(go.transform.lossyScale, b.size);
					Vector3 c = go.transform.position + b.center;
					if (Mathf.Abs(ray.origin.x - c.x) > Mathf.Abs(s.x) / 2f || Mathf.Abs(ray.origin.y - c.y) > Mathf.Abs(s.y) / 2f) continue;
					float d = c.z - ray.origin.z;
					if (d < 0 || d >= best) continue;
					best = d;
					hit.collider = b;
					hit.distance = d;
					hit.point = new Vector3(ray.origin.x, ray.origin.y, c.z);
				}
			}
			return hit.collider != null;
		}
	}
}
