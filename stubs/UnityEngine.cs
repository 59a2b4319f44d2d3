// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which can't
// be had here: only the members that src/ and the example host call. PlayerLoop is the host's side of
// the engine's player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

		public static Object FindObjectOfType(Type type){
			return GameObject.Active<Component>().FirstOrDefault(type.IsInstanceOfType);
		}

		public static void Destroy(Object o){
			o.destroyed = true;
			if(o is GameObject g){
				GameObject.all.Remove(g);
				g.components.ForEach(c => c.destroyed = true);
				g.transform.children.ForEach(child => Destroy(child.gameObject));
			}
		}

		public static void DontDestroyOnLoad(Object o){
			(o as GameObject ?? ((Component)o).gameObject).transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		// Like Unity's, finds active objects only.
		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new(){
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		// The components of type T on active objects.
		internal static IEnumerable<T> Active<T>() => all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		public void SendMessage(string methodName, object value = null){
			components.ToList().ForEach(component => Call(component, methodName, value));
		}

		// Calls the component's method of that name, public or not, as Unity calls scripts' messages.
		internal static void Call(Component component, string methodName, object value = null){
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	// Rotation is not inherited: a child keeps only its offset from its parent.
	public class Transform : Component {
		Vector3 local;
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 eulerAngles { get; set; }

		public Vector3 position {
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}

		public Transform root => parent == null ? this : parent.root;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform newParent){
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = newParent;
			newParent.children.Add(this);
			position = world;
		}

		// Yaw turns about y (0 looks along +z, 90 along +x), pitch about x (positive looks down).
		public Vector3 forward {
			get {
				double yaw = eulerAngles.y * Math.PI / 180, pitch = eulerAngles.x * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0){
		}

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction){
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	// A box of the given size around its object's position.
	public class BoxCollider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics {
		// The nearest box on an active object that the ray enters within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance){
			hit = default;
			float nearest = maxDistance;
			foreach(BoxCollider box in GameObject.Active<BoxCollider>()){
				Vector3 low = box.transform.position - box.size * 0.5f, high = box.transform.position + box.size * 0.5f;
				float enter = 0, leave = nearest;
				if(Slab(ray.origin.x, ray.direction.x, low.x, high.x, ref enter, ref leave)
					&& Slab(ray.origin.y, ray.direction.y, low.y, high.y, ref enter, ref leave)
					&& Slab(ray.origin.z, ray.direction.z, low.z, high.z, ref enter, ref leave)){
					nearest = enter;
					hit.transform = box.transform;
				}
			}
			return hit.transform != null;
		}

		static bool Slab(float origin, float direction, float low, float high, ref float enter, ref float leave){
			if(Math.Abs(direction) < 1e-6f){
				return origin >= low && origin <= high;
			}
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			leave = Math.Min(leave, Math.Max(t1, t2));
			return enter <= leave;
		}
	}

	public class Camera : Behaviour {
		public static Camera main => GameObject.Active<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		// The scripts only ask for the screen centre: the ray the camera looks along.
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
	}

	public static class Application {
		// The Player Settings' package name.
		public static string bundleIdentifier = "com.example.walk";
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input {
		// The keys held during this frame, set by the host.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header){
		}
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute(float height){
		}
	}

	public class HideInInspector : Attribute {
	}

	public static class PlayerLoop {
		// Native plug-ins answer on the main thread in a later frame; stand-ins post their answers here.
		internal static readonly Queue<Action> posted = new Queue<Action>();

		public static void Post(Action message) => posted.Enqueue(message);

		// One frame: the answers posted before it, a pending scene load, then Awake, Start and Update.
		public static void RunFrame(float seconds){
			for(int n = posted.Count; n > 0; n--){
				posted.Dequeue()();
			}
			SceneManager.LoadPending();
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			foreach(MonoBehaviour behaviour in Live().Where(b => !b.awoken)){
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
			foreach(MonoBehaviour behaviour in Live().Where(b => b.enabled && !b.started)){
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in Live().Where(b => b.enabled)){
				Call(behaviour, "Update");
			}
		}

		static List<MonoBehaviour> Live() => GameObject.Active<MonoBehaviour>().ToList();

		static void Call(MonoBehaviour behaviour, string method){
			if(!behaviour.destroyed){
				GameObject.Call(behaviour, method);
			}
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		float fill = 1;

		public float fillAmount {
			get => fill;
			set => fill = Math.Clamp(value, 0f, 1f);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		// The engine reads a scene file; here the host registers a builder for each build index.
		public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static int active = -1;
		static int? pending;

		public static Scene GetActiveScene() => new Scene { buildIndex = active };

		// Takes effect at the start of the next frame.
		public static void LoadScene(int buildIndex) => pending = buildIndex;

		internal static void LoadPending(){
			if(pending == null){
				return;
			}
			active = pending.Value;
			pending = null;
			GameObject.all.Where(g => !g.transform.root.gameObject.kept).ToList().ForEach(Object.Destroy);
			builders[active]();
		}
	}
}
