// Stand-in for the Unity engine (UnityEngine), which can't run here: objects, components, frames,
// input, time and saved preferences kept as plain state, with no rendering, sound or physics.
// A few host-facing members (Time.Step, Input.SetAxis, Press, Release) let the host drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}
		public static void DontDestroyOnLoad(Object target)
		{
			target.kept = true;
		}
		/// <summary>
		/// Unlike Unity, which waits until the end of the frame, this takes effect at once. It
		/// marks only the object and its components: children stay in the list but count as
		/// inactive through their parent.
		/// </summary>
		public static void Destroy(Object target)
		{
			target.destroyed = true;
			if (target is GameObject g) {
				GameObject.all.Remove(g);
				foreach (Component c in g.components) {
					c.destroyed = true;
				}
			}
		}
		/// <summary>Active objects, and the components of active objects, of type T.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.all.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			// Unlike Unity, only the flag changes, and no OnEnable or OnDisable runs.
			active = value;
		}
		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, which calls Awake here, no message runs; the first frame in which the
			// object is active calls Start.
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}
		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
		/// <summary>Calls the method of that name on every MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) {
				received |= b.Call(methodName);
			}
			if (!received) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) {
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			return m != null;
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			// Unlike Unity, a parent's rotation and scale are ignored, and positions simply add up
			// along the parent chain.
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Mesh : Object
	{
		public Vector2[] uv;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	/// <summary>Plays nothing: Play only marks the source as playing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	/// <summary>No physics runs: torque adds straight to the spin.</summary>
	public class Rigidbody2D : Component
	{
		public float angularVelocity;

		public void AddTorque(float torque)
		{
			angularVelocity += torque;
		}
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	public class WheelJoint2D : Behaviour
	{
		public bool useMotor;
		public JointMotor2D motor;
	}

	public enum KeyCode { Space }

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static float GetAxis(string axisName)
		{
			axes.TryGetValue(axisName, out float value);
			return value;
		}
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}
		/// <summary>Seen by GetKeyDown in the next frame only.</summary>
		public static void Press(KeyCode key)
		{
			down.Add(key);
		}
		/// <summary>Seen by GetKeyUp in the next frame only.</summary>
		public static void Release(KeyCode key)
		{
			up.Add(key);
		}
		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}
	}

	public static class Time
	{
		public static float time;
		static int frameCount;

		/// <summary>
		/// One frame of 0.02 seconds: enabled MonoBehaviours of active objects get Start once,
		/// then Update and FixedUpdate.
		/// </summary>
		public static void Step()
		{
			// Unlike Unity's separate fixed step, FixedUpdate runs exactly once per frame, right
			// after Update.
			time = ++frameCount * 0.02f;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) {
				b.Call("Update");
				b.Call("FixedUpdate");
			}
			Input.EndFrame();
		}
		static MonoBehaviour[] Behaviours()
		{
			return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, a "key=value" line each.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(file)) {
				foreach (string line in File.ReadAllLines(file)) {
					string[] pair = line.Split('=', 2);
					if (pair.Length == 2) {
						values[pair[0].Trim()] = pair[1].Trim();
					}
				}
			}
			return values;
		}
		static void Write(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
		public static int GetInt(string key)
		{
			Read().TryGetValue(key, out string s);
			int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
			return value;
		}
		public static float GetFloat(string key)
		{
			Read().TryGetValue(key, out string s);
			float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
			return value;
		}
		public static void SetInt(string key, int value)
		{
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}
		public static void SetFloat(string key, float value)
		{
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}
		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Scenes are not written: this destroys every object not kept by DontDestroyOnLoad and
		/// says which scene was asked for.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Debug.Log("Loading scene " + name);
			foreach (GameObject g in GameObject.all.ToArray()) {
				if (!g.kept) {
					Object.Destroy(g);
				}
			}
		}
	}
}
