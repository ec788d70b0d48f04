// A plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	}

	public struct Quaternion { public static Quaternion identity; }

	public record struct Rect (float x, float y, float width, float height);

	public record struct Color (float r, float g, float b);

	public struct Material { public Color color; }

	public enum ForceMode { Acceleration }

	public static class Mathf {
		public static float Lerp (float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
		public static float Abs (float f) => System.MathF.Abs(f);
		public static float Sin (float f) => System.MathF.Sin(f);
	}

	public static class Random {
		public static float Range (float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	/// <summary>
	/// The size is fixed, unlike Unity, which reports the actual screen or window.
	/// </summary>
	public static class Screen { public static int width = 800, height = 600; }

	public static class Input {
		public static float Horizontal;
		public static float GetAxis (string name) => name == "Horizontal" ? Horizontal : 0;
	}

	public static class Time { public static float deltaTime, time, timeScale = 1; }

	public static class GUI {
		public static List<(Rect rect, string text)> drawn = new();
		public static (float x, float y)? click;
		public static void Label (Rect r, string text) => drawn.Add((r, text));
		public static bool Button (Rect r, string text) {
			Label(r, text);
			return click is (float x, float y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	public static class Application {
		public static List<GameObject> objects = new();
		public static System.Action<int> loader;
		public static int loadedLevel;
		public static bool quit;
		static int? next;
		public static void LoadLevel (int level) => next = level;
		public static void Quit () => quit = true;

		public static void Load () {
			if(next is int level){
				objects.Clear();
				next = null;
				loader?.Invoke(loadedLevel = level);
			}
		}

		// One frame; what it makes joins from the next.
		public static void Frame () {
			// Each frame advances a fixed timeScale/60 seconds, unlike Unity, where deltaTime
			// follows the measured frame time.
			Time.time += Time.deltaTime = Time.timeScale / 60;
			GUI.drawn.Clear();
			List<Component> all = objects.SelectMany(o => o.components).ToList();
			List<MonoBehaviour> behaviours = all.OfType<MonoBehaviour>().ToList();
			foreach(string method in new[] { "Start", "Update", "OnGUI" })
				foreach(MonoBehaviour b in behaviours.Where(b => method != "Start" || !b.started))
					b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
			behaviours.ForEach(b => b.started = true);
			// Bodies move only by their velocity here, with no gravity or collisions, unlike a
			// Unity Rigidbody, which uses gravity by default.
			foreach(Rigidbody r in all.OfType<Rigidbody>()) r.transform.position += r.velocity * Time.deltaTime;
			GUI.click = null;
			Load();
		}
	}

	public class Object {
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name);
			copy.transform.position = position;
			foreach(Component c in original.components) copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
		/// <summary>
		/// Removal takes effect at once, unlike Unity, which destroys the object after the current
		/// Update loop.
		/// </summary>
		public static void Destroy (GameObject o) => Application.objects.Remove(o);
	}

	public class GameObject {
		public string name;
		public Transform transform = new();
		public List<Component> components = new();
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			if(!prefab) Application.objects.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() => Add(new T());
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		internal T Add<T> (T c) where T : Component { components.Add(c); c.gameObject = this; return c; }
	}

	public class Transform {
		public Vector3 position, eulerAngles;
		public void Translate (Vector3 v) => position += v;
		public void Rotate (Vector3 degrees) => eulerAngles += degrees;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
	}

	public class MonoBehaviour : Component { internal bool started; }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce (Vector3 force, ForceMode mode) => velocity += force * Time.deltaTime;
	}

	public class Renderer : Component { public Material material; }
}
