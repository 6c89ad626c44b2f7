// Plain stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.AI, UnityEngine.Events),
// not the engine: only the types and members that the game's scripts call, behaving as Unity does for
// what the jobs rely on (messages, activation, game time, Invoke, Destroy, transforms, prefs, input),
// plus the host part (class Host) that stands where the engine's player loop and scene loader stand.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>Copies a GameObject (or a component's GameObject) with its children and components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Host.Clone(src, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object made in map.Values)
			{
				if (!(made is Component comp) || made is Transform) continue;
				for (Type t = comp.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(comp) is Object refd && map.TryGetValue(refd, out Object mapped))
							f.SetValue(comp, mapped);
			}
			if (copy.activeInHierarchy) Host.Wake(copy);
			return original is Component oc ? copy.GetComponent(oc.GetType()) : copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Host.ScheduleDestroy(obj, t); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) found.Add(go);
				else found.AddRange(go.components.Where(type.IsInstanceOfType));
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result[i] = found[i];
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Host.Wake(this);
			else if (was && !activeInHierarchy) Host.Sleep(this);
		}

		public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			if (!activeInHierarchy) return found.ToArray();
			found.AddRange(components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			if (c is MonoBehaviour mb && activeInHierarchy) Host.Wake(new List<MonoBehaviour> { mb });
			return c;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && go.activeInHierarchy) Host.Send(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Pending(this, methodName, Host.now + time, Host.invokeOrder++)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentT; } set { SetParent(value); } }
		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			position = pos;
			rotation = rot;
		}
		internal void SetParentLocal(Transform p) { parentT = p; p.children.Add(this); }

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			// The parents' localScale plays no part in world position here, unlike Unity, where a
			// child's world position is also scaled by its parents' scales.
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	/// <summary>A real rotation: Euler angles in degrees applied Z, then X, then Y (Y up), as in Unity.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		static Quaternion Axis(float deg, float ax, float ay, float az)
		{
			double h = deg * Math.PI / 360.0;
			float s = (float)Math.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
		}
		public static Quaternion Euler(float x, float y, float z) { return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1); }
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		public Vector3 eulerAngles
		{
			get
			{
				double sx = Math.Max(-1.0, Math.Min(1.0, 2.0 * (w * x - y * z)));
				double ex = Math.Asin(sx);
				double ey = Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3(Deg(ex), Deg(ey), Deg(ez));
			}
		}
		/// <summary>
		/// Each angle is rounded to four decimals before the final modulo, so a value such as
		/// 359.99999 comes out as 0, where Unity's eulerAngles can return 359.9999.
		/// </summary>
		static float Deg(double rad) { double d = rad * 180.0 / Math.PI % 360.0; if (d < 0) d += 360.0; return (float)Math.Round(d, 4) % 360f; }

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			if (f.magnitude == 0) return identity;
			Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
			if (r.magnitude == 0) r = new Vector3(1, 0, 0);
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s3 = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / s3, (f.y + u.z) / s3, s3 / 4, (r.y - u.x) / s3);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			double wa = 1 - t, wb = t;
			if (dot < 0.9995)
			{
				double th = Math.Acos(dot), sn = Math.Sin(th);
				wa = Math.Sin((1 - t) * th) / sn;
				wb = Math.Sin(t * th) / sn;
			}
			Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public bool Contains(Vector3 p) { return Contains((Vector2)p); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// NextDouble is below 1, so max itself is never returned, unlike Unity, whose float Range
		/// can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 1/60 s frame scaled by timeScale, unlike Unity, whose deltaTime follows the real
		/// length of each frame.
		/// </summary>
		public static float deltaTime { get { return Host.FrameTime * timeScale; } }
		public static float timeScale = 1f;
		public static float time { get { return (float)Host.now; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary and are cleared by Host.Reset; nothing is written to
		/// disk, unlike Unity, which keeps PlayerPrefs between runs of the game.
		/// </summary>
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Input
	{
		internal static bool held, pressed, released, downNow, upNow;
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && downNow; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upNow; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		/// <summary>
		/// An axis no test has set gives 0 in this stub, unlike Unity, which throws an
		/// ArgumentException for an axis missing from the Input Manager.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { Host.pendingLoad = name; }
		public static float GetStreamProgressForLevel(string levelName) { return 1f; }
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f, fieldOfView = 60f;
		public int cullingMask = -1;
		public static Camera main
		{
			get { return Host.Objects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			// Depth is clamped to 0.01, so a point behind the camera is projected as if just in
			// front and is not mirrored, unlike Unity, which projects it through the camera.
			float half = (float)Math.Tan(fieldOfView * Math.PI / 360.0) * Math.Max(p.z, 0.01f);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(0.5f + p.x / (half * aspect) / 2, 0.5f + p.y / half / 2, p.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, isPlaying;
		public int playCount;
		/// <summary>
		/// No sound plays and isPlaying stays true after Play, unlike Unity, where it turns false
		/// when a non-looping clip ends; playCount only counts the calls.
		/// </summary>
		public void Play() { isPlaying = true; playCount++; }
	}

	public class Animator : Behaviour
	{
		public bool applyRootMotion;
		public string lastTrigger;
		/// <summary>
		/// The trigger name is only recorded; no animator state machine runs, unlike Unity.
		/// </summary>
		public void SetTrigger(string name) { lastTrigger = name; }
	}

	public class Animation : Behaviour
	{
		public string lastClip;
		public bool Play(string animation) { lastClip = animation; return true; }
		public void CrossFade(string animation) { lastClip = animation; }
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		/// <summary>As one physics step of 0.02 s: the velocity grows by force / mass x 0.02.</summary>
		public void AddForce(Vector3 force) { velocity += force / mass * 0.02f; }
		/// <summary>
		/// No gravity, drag or collision response, unlike Unity's physics; of the constraints only
		/// FreezePositionY is honoured, and FreezePositionX and FreezePositionZ are ignored.
		/// </summary>
		internal void Step()
		{
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collision(GameObject other) { gameObject = other; }
	}

	public struct RaycastHit { }
	public struct Ray { }

	/// <summary>The stand-in's own pointer wiring, where a Unity scene has an EventTrigger.</summary>
	public class PointerHandler : MonoBehaviour
	{
		public Events.UnityEvent onPointerDown = new Events.UnityEvent();
		public Events.UnityEvent onPointerUp = new Events.UnityEvent();
	}

	/// <summary>
	/// The host part: the engine's player loop and scene loader. Registers scene builders, loads scenes,
	/// runs frames of 1/60 s, feeds input and collisions, and resets everything for a test.
	/// </summary>
	public static class Host
	{
		internal struct Pending
		{
			public Object target; public string method; public double due; public long order;
			public Pending(Object target, string method, double due, long order) { this.target = target; this.method = method; this.due = due; this.order = order; }
		}

		public const float FrameTime = 1f / 60f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		static List<Pending> destroys = new List<Pending>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLoad;
		internal static double now;
		internal static long invokeOrder;
		static bool building;
		public static int Frame { get; private set; }
		/// <summary>Exceptions thrown by the game's messages; like Unity, the host logs them and goes on.</summary>
		public static List<Exception> Errors = new List<Exception>();
		/// <summary>The game's statics as a run starts, read before any of its code runs.</summary>
		static Dictionary<FieldInfo, object> initialStatics = typeof(Host).Assembly.GetTypes()
			.Where(t => t.Namespace != "UnityEngine" && !t.Name.Contains("<") && !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		public static void LoadScene(string name)
		{
			pendingLoad = null;
			Clear();
			// An unknown scene name throws out of the frame loop to the caller, unlike Unity,
			// which logs an error that the scene cannot be loaded.
			if (!scenes.TryGetValue(name, out Action builder)) throw new ArgumentException("No scene named " + name);
			Application.loadedLevelName = name;
			building = true;
			try { builder(); } finally { building = false; }
			Wake(Behaviours(objects.Where(g => g.transform.parent == null)));
		}

		public static void RunSeconds(float seconds) { RunFrames((int)Math.Round(seconds * 60)); }
		public static void RunFrames(int count) { for (int i = 0; i < count; i++) Step(); }

		static void Step()
		{
			Input.downNow = Input.pressed; Input.upNow = Input.released;
			Input.pressed = Input.released = false;
			now += Time.deltaTime;
			foreach (MonoBehaviour mb in Live()) if (!mb.started && mb.awoken && Live(mb)) { mb.started = true; Send(mb, "Start"); }
			foreach (MonoBehaviour mb in Live()) if (mb.started && Live(mb)) Send(mb, "Update");
			foreach (Pending p in Due(invokes)) if (p.target) Send((MonoBehaviour)p.target, p.method);
			foreach (GameObject go in objects.ToList())
				foreach (Rigidbody rb in go.components.OfType<Rigidbody>().ToList())
					if (!rb.destroyed && go.activeInHierarchy) rb.Step();
			foreach (Pending p in Due(destroys)) if (p.target) Remove(p.target);
			Input.downNow = Input.upNow = false;
			Frame++;
			if (pendingLoad != null) LoadScene(pendingLoad);
		}

		static List<Pending> Due(List<Pending> list)
		{
			List<Pending> due = list.Where(p => p.due <= now + 1e-6).OrderBy(p => p.due).ThenBy(p => p.order).ToList();
			list.RemoveAll(due.Contains);
			return due;
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }
		/// <summary>Every live behaviour, in the order their objects were made.</summary>
		static List<MonoBehaviour> Live() { return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(Live).ToList(); }
		/// <summary>The behaviours of the given objects and all their children.</summary>
		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> roots)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in roots.ToList())
			{
				list.AddRange(go.components.OfType<MonoBehaviour>());
				list.AddRange(Behaviours(go.transform.children.Select(t => t.gameObject)));
			}
			return list;
		}

		internal static void Wake(GameObject go) { Wake(Behaviours(new[] { go })); }
		internal static void Wake(List<MonoBehaviour> list)
		{
			if (building) return;
			list = list.Where(mb => !mb.destroyed && mb.gameObject.activeInHierarchy).ToList();
			foreach (MonoBehaviour mb in list) if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
			foreach (MonoBehaviour mb in list) if (Live(mb)) Send(mb, "OnEnable");
		}
		internal static void Sleep(GameObject go)
		{
			if (building) return;
			foreach (MonoBehaviour mb in Behaviours(new[] { go })) if (mb.awoken && mb.enabled && !mb.destroyed) Send(mb, "OnDisable");
		}

		internal static void Send(MonoBehaviour mb, string message, params object[] args)
		{
			Type type = mb.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				methods[(type, message)] = m;
			}
			if (m == null) return;
			try { m.Invoke(mb, args); }
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Console.WriteLine(e.InnerException.GetType().Name + " in " + type.Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add(new Pending(obj, null, now + t, invokeOrder++)); }

		static void Remove(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				Kill(go);
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Destroys every object of the scene, with what was invoked or due to be destroyed.</summary>
		static void Clear()
		{
			foreach (GameObject go in objects.ToList()) Kill(go);
			objects.Clear(); invokes.Clear(); destroys.Clear();
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
		}

		internal static GameObject Clone(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.active = src.active;
			go.tag = src.tag;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			MethodInfo copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in src.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				// MemberwiseClone makes a shallow copy, so the clone shares arrays, lists and
				// other reference fields that are not Unity objects with the original, unlike
				// Unity, which gives the copy its own serialized arrays and lists.
				Component made = (Component)copy.Invoke(c, null);
				if (made is MonoBehaviour mb) mb.awoken = mb.started = false;
				go.Attach(made);
				map[c] = made;
			}
			foreach (Transform child in src.transform.children) Clone(child.gameObject, map).transform.SetParentLocal(go.transform);
			return go;
		}

		public static List<GameObject> Objects() { return objects.ToList(); }
		public static GameObject FindActive(string name) { return objects.LastOrDefault(g => g.name == name && g.activeInHierarchy); }

		public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }
		public static void SetMouseButton(bool down)
		{
			if (down && !Input.held) Input.pressed = true;
			if (!down && Input.held) Input.released = true;
			Input.held = down;
		}
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		public static void Collide(GameObject a, GameObject b)
		{
			Touch(a, b);
			Touch(b, a);
		}
		static void Touch(GameObject go, GameObject other)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) if (!mb.destroyed && go.activeInHierarchy) Send(mb, "OnCollisionEnter", new Collision(other));
		}

		/// <summary>A fresh run: no objects, scenes, saved values or input, and the game's statics as at start.</summary>
		public static void Reset()
		{
			Clear();
			scenes.Clear(); Errors.Clear();
			pendingLoad = null; Frame = 0; now = 0; Time.timeScale = 1;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Input.axes.Clear(); Input.held = Input.pressed = Input.released = false; Input.mousePosition = Vector3.zero;
			Screen.width = 1280; Screen.height = 800;
			foreach (KeyValuePair<FieldInfo, object> f in initialStatics) f.Key.SetValue(null, f.Value is Array a ? a.Clone() : f.Value);
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void Invoke() { foreach (UnityAction call in listeners.ToList()) call(); }
	}
}

namespace UnityEngine.AI
{
	/// <summary>
	/// An empty agent: nothing moves the object along a navigation mesh, unlike Unity, so enabling
	/// or disabling it changes only the enabled flag.
	/// </summary>
	public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize = 14;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public bool interactable = true;
		/// <summary>
		/// No click ever invokes onClick and interactable is never checked, unlike Unity, where a
		/// click on an interactable button fires it; only code calling onClick.Invoke runs the
		/// listeners.
		/// </summary>
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
