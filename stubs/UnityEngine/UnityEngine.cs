// A stand-in for the Unity engine, not Unity itself: only the members the game's scripts call, and
// Scene.Frame, a frame loop that plays Unity's part. No rendering, sound or physics engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
	public virtual string name { get; set; }
	/// <summary>
	/// Unity defers destruction to the end of the frame and also destroys single components. This
	/// stub removes the object at once and casts the argument to GameObject, which throws if it is
	/// given a component.
	/// </summary>
	public static void Destroy(Object o) { ((GameObject)o).active = false; Scene.objects.Remove((GameObject)o); }
	public static Object[] FindObjectsOfType(Type type) => Scene.objects.Where(go => go.active).SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
}

public class GameObject : Object {
	internal List<Component> components = new();
	internal bool active = true;
	public Transform transform;
	public GameObject(string name) { this.name = name; transform = new Transform { gameObject = this }; Scene.objects.Add(this); }
	public void SetActive(bool value) => active = value;
	public Component AddComponent(Type type) { var c = (Component)Activator.CreateInstance(type); c.gameObject = this; components.Add(c); return c; }
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(string type) => AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(type) ?? a.GetType("UnityEngine." + type)).First(t => t != null));
	public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	public Collider collider => GetComponent<Collider>();
	public static GameObject CreatePrimitive(PrimitiveType type) {
		var go = new GameObject(type.ToString());
		go.AddComponent<Renderer>();
		go.AddComponent(type == PrimitiveType.Cube ? typeof(BoxCollider) : typeof(SphereCollider));
		return go;
	}
}

public enum PrimitiveType { Sphere, Cube }

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public override string name { get => gameObject.name; set => gameObject.name = value; }
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	internal bool started;
	public void StartCoroutine(IEnumerator routine) => Scene.run(this, routine);
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

// The game is 2D: a parent's rotation and scale are not applied to its children.
public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition, localScale = new(1, 1, 1);
	Vector3 euler;
	public Vector3 position {
		get => parent == null ? localPosition : parent.position + localPosition;
		set => localPosition = parent == null ? value : value - parent.position;
	}
	public Quaternion rotation { get => new() { euler = euler }; set => euler = value.euler; }
	public Vector3 eulerAngles { get => euler; set => euler = new(value.x, value.y, (value.z % 360 + 360) % 360); }
	float z => euler.z / Mathf.Rad2Deg;
	public Vector3 up => new(-MathF.Sin(z), MathF.Cos(z), 0);
	public Vector3 right => new(MathF.Cos(z), MathF.Sin(z), 0);
}

public struct Quaternion { internal Vector3 euler; }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a = 1) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
	public static Color yellow => new(1, .92f, .016f);
}

public static class Mathf {
	public const float Rad2Deg = 57.29578f;
	public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Random {
	static System.Random random = new();
	public static int seed { set => random = new System.Random(value); }
	public static float value => (float)random.NextDouble();
}

public static class Time {
	/// <summary>
	/// Unity's deltaTime changes from frame to frame; here it is always 1/60.
	/// </summary>
	public static float deltaTime => 1 / 60f;
}

public class Renderer : Component { public Material material = new(); }
public class Material { public Texture2D mainTexture; public Color color = new(1, 1, 1); public Shader shader; }
public class Texture2D : Object { }
public class AudioClip : Object { }
/// <summary>
/// Unity returns null for a shader name it cannot find; this stub returns a new Shader for any
/// name.
/// </summary>
public class Shader : Object { public static Shader Find(string name) => new() { name = name }; }

public static class Resources {
	/// <summary>
	/// Unity returns null when no asset exists at the path; this stub makes a new asset for any
	/// path.
	/// </summary>
	public static Object Load(string path, Type type) { var asset = (Object)Activator.CreateInstance(type); asset.name = path; return asset; }
}

public class Collider : Component { public bool enabled = true, isTrigger; }
public class BoxCollider : Collider { public Vector3 center, size = new(1, 1, 1); }
public class SphereCollider : Collider { }
public class Rigidbody : Component { public bool isKinematic, useGravity, freezeRotation; public Vector3 inertiaTensor; }
public class AudioSource : Component { public AudioClip clip; public int plays; public void Play() => plays++; }

public static class Gizmos {
	public static Color color;
	public static List<(Vector3 center, Vector3 size, Color color)> drawn = new();
	public static void DrawWireCube(Vector3 center, Vector3 size) => drawn.Add((center, size, color));
}

public static class Input {
	internal static HashSet<string> pressed = new(), down = new();
	public static void Press(string key) => pressed.Add(key);
	public static bool GetKeyDown(string key) => down.Contains(key);
}

// Unity's part: Scene.Frame() plays one frame, Scene.Clear() empties the scene.
public static class Scene {
	internal static List<GameObject> objects = new();
	static List<(MonoBehaviour owner, IEnumerator routine, float wake, int frame)> routines = new();
	static HashSet<(Collider, Collider)> touching = new();
	static float time;
	static int frame;

	public static void Clear() { objects.Clear(); routines.Clear(); touching.Clear(); }

	internal static void run(MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext()) routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
	}

	// Calls a method by name on the scripts of an active object: Start on new ones, others on started ones.
	static void send(GameObject go, string method, params object[] args) {
		if (go.active) foreach (var s in go.components.OfType<MonoBehaviour>().ToList())
			if (s.started != (method == "Start")) { s.started = true; s.GetType().GetMethod(method)?.Invoke(s, args); }
	}

	public static void Frame() {
		(Input.down, Input.pressed) = (Input.pressed, new());
		var now = objects.ToList();
		foreach (var go in now) send(go, "Start");
		foreach (var go in now) send(go, "Update");
		foreach (var r in routines.ToList()) {
			if (!r.owner.gameObject.active) routines.Remove(r);
			else if (r.frame < frame && r.wake <= time) { routines.Remove(r); run(r.owner, r.routine); }
		}
		// Only box colliders are tested for contact, so sphere colliders never fire OnTriggerEnter
		// here, unlike Unity.
		var boxes = Object.FindObjectsOfType(typeof(BoxCollider)).Cast<BoxCollider>().Where(b => b.enabled).ToList();
		var contacts = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < boxes.Count; i++) for (int j = i + 1; j < boxes.Count; j++) {
			BoxCollider a = boxes[i], b = boxes[j];
			if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && overlap(a, b)
				&& (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && contacts.Add((a, b)) && !touching.Contains((a, b))) {
				send(a.gameObject, "OnTriggerEnter", b);
				send(b.gameObject, "OnTriggerEnter", a);
			}
		}
		touching = contacts;
		Gizmos.drawn.Clear();
		foreach (var go in objects) send(go, "OnDrawGizmos");
		time += Time.deltaTime;
		frame++;
	}

	static Vector3 extent(BoxCollider b) { Vector3 s = b.size, l = b.transform.localScale; return new(s.x * l.x, s.y * l.y, s.z * l.z); }

	/// <summary>
	/// Rotation is ignored here: boxes are compared as if they were axis-aligned, unlike Unity.
	/// </summary>
	static bool overlap(BoxCollider a, BoxCollider b) {
		Vector3 d = a.transform.position + a.center - b.transform.position - b.center, e = extent(a) + extent(b);
		return Math.Abs(d.x) * 2 < e.x && Math.Abs(d.y) * 2 < e.y && Math.Abs(d.z) * 2 < e.z;
	}
}
}
