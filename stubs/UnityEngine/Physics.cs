// Stand-in for the Unity engine (no Unity here): 2D bodies and colliders (axis-aligned boxes and
// circles), the overlap and ray queries, the orthographic camera, Time, Input, Application and
// PlayerPrefs.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public float mass = 1;
		public float gravityScale = 1;
		public bool isKinematic;
		public Vector2 velocity;

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			float m = mass > 0 ? mass : 1;
			// Velocity changes at once here, with Force mode scaled by one frame's deltaTime,
			// whereas Unity applies the force during its next physics step.
			velocity = velocity + force * ((mode == ForceMode2D.Impulse ? 1 : Time.deltaTime) / m);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;

		internal Vector2 center { get { Vector3 s = transform.lossyScale; return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y); } }
		internal Rigidbody2D body { get { return gameObject.GetComponentInParent<Rigidbody2D>(); } }
		internal virtual bool Contains(Vector2 p) { return false; }
		internal virtual float Distance(Vector2 p) { return 0; }
		internal virtual bool Overlaps(Collider2D other) { return false; }
		internal virtual float RayEnter(Vector2 o, Vector2 d) { return -1; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal Vector2 half { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
		internal override bool Contains(Vector2 p) { return Distance(p) <= 0; }
		internal override float Distance(Vector2 p)
		{
			Vector2 c = center, h = half;
			float dx = Math.Max(Math.Abs(p.x - c.x) - h.x, 0), dy = Math.Max(Math.Abs(p.y - c.y) - h.y, 0);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
		internal override bool Overlaps(Collider2D other)
		{
			BoxCollider2D b = other as BoxCollider2D;
			if (b == null) return other.Overlaps(this);
			Vector2 c = center, h = half, oc = b.center, oh = b.half;
			return Math.Abs(c.x - oc.x) <= h.x + oh.x && Math.Abs(c.y - oc.y) <= h.y + oh.y;
		}
		internal override float RayEnter(Vector2 o, Vector2 d)
		{
			Vector2 c = center, h = half;
			double t0 = 0, t1 = double.MaxValue;
			float[] os = { o.x, o.y }, ds = { d.x, d.y }, lo = { c.x - h.x, c.y - h.y }, hi = { c.x + h.x, c.y + h.y };
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9) { if (os[i] < lo[i] || os[i] > hi[i]) return -1; continue; }
				double a = (lo[i] - os[i]) / ds[i], b = (hi[i] - os[i]) / ds[i];
				t0 = Math.Max(t0, Math.Min(a, b));
				t1 = Math.Min(t1, Math.Max(a, b));
			}
			return t0 <= t1 ? (float)t0 : -1;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		float worldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
		internal override bool Contains(Vector2 p) { return Distance(p) <= 0; }
		internal override float Distance(Vector2 p) { return Math.Max((p - center).magnitude - worldRadius, 0); }
		internal override bool Overlaps(Collider2D other) { return other.Distance(center) <= worldRadius; }
		internal override float RayEnter(Vector2 o, Vector2 d)
		{
			Vector2 m = o - center;
			float r = worldRadius, b = m.x * d.x + m.y * d.y, c = m.x * m.x + m.y * m.y - r * r;
			if (c <= 0) return 0;
			float disc = b * b - c;
			if (b > 0 || disc < 0) return -1;
			return -b - (float)Math.Sqrt(disc);
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public float distance;
	}

	public struct RaycastHit { }

	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			List<Collider2D> list = new List<Collider2D>();
			foreach (Collider2D c in Host.Colliders()) if (c.Distance(point) <= radius) list.Add(c);
			return list.ToArray();
		}

		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
		{
			Vector2 d = direction.normalized;
			List<RaycastHit2D> list = new List<RaycastHit2D>();
			foreach (Collider2D c in Host.Colliders())
			{
				float t = c.RayEnter(origin, d);
				if (t >= 0 && t <= distance) list.Add(new RaycastHit2D { collider = c, point = origin + d * t, distance = t });
			}
			list.Sort((a, b) => a.distance.CompareTo(b.distance));
			return list.ToArray();
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The screen is a fixed 1280 by 720 here, where Unity uses the real screen size.
		/// </summary>
		public const float Width = 1280, Height = 720;
		public float orthographicSize = 10;

		public static Camera main
		{
			get
			{
				// Finds the camera by the name "Main Camera", whereas Unity takes the first
				// enabled camera tagged MainCamera.
				GameObject go = GameObject.Find("Main Camera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}

		float halfWidth { get { return orthographicSize * Width / Height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Width - 0.5f) * 2 * halfWidth, c.y + (p.y / Height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0.3f)), Vector3.forward);
		}

		internal static Vector3 WorldToScreen(Vector2 w)
		{
			Camera cam = main;
			Vector3 c = cam ? cam.transform.position : new Vector3(0, 0, -10);
			float size = cam ? cam.orthographicSize : 10;
			return new Vector3(((w.x - c.x) / (2 * size * Width / Height) + 0.5f) * Width, ((w.y - c.y) / (2 * size) + 0.5f) * Height, 0);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		internal static double now, levelStart;
		/// <summary>
		/// A fixed step of timeScale over the frame rate, such as 1/60 s at 60 frames, whereas
		/// Unity measures the real time since the last frame.
		/// </summary>
		public static float deltaTime { get { return timeScale / Application.FrameRate; } }
		public static float time { get { return (float)now; } }
		public static float timeSinceLevelLoad { get { return (float)(now - levelStart); } }
	}

	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static readonly HashSet<int> buttonsUp = new HashSet<int>();
		public static Vector3 mousePosition;
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>Frames a second of game time at timeScale 1; 60 while it is not set (-1).</summary>
		public static int targetFrameRate = -1;
		internal static int FrameRate { get { return targetFrameRate > 0 ? targetFrameRate : 60; } }
		public static void LoadLevel(string name) { Host.pendingScene = name; }
		public static void Quit() { Host.Print("Application.Quit"); Host.quit = true; }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}
}
