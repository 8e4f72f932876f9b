// Plain stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement):
// only the members the scripts call, plus EngineHost, which plays the engine's part for the example
// and the tests (frames, a clean start). Nothing is rendered, simulated or loaded; what the engine
// would show, play, open or call is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's player loop: PlayFrame plays one frame; Reset starts again from a clean state.
	/// </summary>
	public static class EngineHost
	{
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		class Pending
		{
			public MonoBehaviour owner;
			public IEnumerator coroutine;
			public string method;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<Pending> pending = new List<Pending> ();
		static double scaledTime;

		/// <summary>
		/// Start on each live behaviour not yet started, Update on each, then the coroutines and
		/// Invokes whose scaled time is over.
		/// </summary>
		public static void PlayFrame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			scaledTime += Time.deltaTime;
			foreach (MonoBehaviour b in behaviours.ToArray ()) {
				if (!b.started && b.live) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray ()) {
				if (b.started && b.live)
					Call (b, "Update");
			}
			foreach (Pending p in pending.ToArray ()) {
				if (p.due <= scaledTime + 1e-6 && pending.Remove (p)) {
					if (p.coroutine != null)
						Resume (p.owner, p.coroutine);
					else
						Call (p.owner, p.method);
				}
			}
		}

		public static void Reset ()
		{
			objects.Clear ();
			behaviours.Clear ();
			pending.Clear ();
			scaledTime = 0;
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1;
			Time.deltaTime = 0;
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Application.targetFrameRate = -1;
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator coroutine)
		{
			if (coroutine.MoveNext ()) {
				WaitForSeconds wait = coroutine.Current as WaitForSeconds;
				pending.Add (new Pending { owner = owner, coroutine = coroutine, due = scaledTime + (wait == null ? 0 : wait.seconds) });
			}
		}

		internal static void Later (MonoBehaviour owner, string method, float seconds)
		{
			pending.Add (new Pending { owner = owner, method = method, due = scaledTime + seconds });
		}

		internal static void StopDeactivatedCoroutines ()
		{
			pending.RemoveAll (p => p.coroutine != null && !p.owner.gameObject.activeInHierarchy);
		}

		internal static void Call (object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType ().GetMethod (method, AnyInstance);
			if (m != null && m.GetParameters ().Length == args.Length)
				m.Invoke (target, args);
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			EngineHost.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value)
				EngineHost.StopDeactivatedCoroutines ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				EngineHost.behaviours.Add (behaviour);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		/// <summary>
		/// Calls the named method on each script of this object, as the engine delivers
		/// OnTriggerEnter.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour)
					EngineHost.Call (c, methodName, value);
			}
		}

		public static GameObject Find (string name)
		{
			return EngineHost.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return EngineHost.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool live {
			get { return enabled && gameObject.activeInHierarchy; }
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Runs to the first yield at once; it stops when this object is deactivated.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			EngineHost.Resume (this, routine);
		}

		/// <summary>
		/// Calls the method after that much scaled time, even on a deactivated object.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			EngineHost.Later (this, methodName, time);
		}
	}

	/// <summary>
	/// Position only follows the parent's position; rotation is kept as euler angles in degrees.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform parent;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}

		/// <summary>
		/// Keeps the world position.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			Vector3 world = position;
			if (parent != null)
				parent.children.Remove (this);
			parent = newParent;
			if (parent != null)
				parent.children.Add (this);
			position = world;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			double flat = Math.Sqrt (d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3 (Degrees (-Math.Atan2 (d.y, flat) * 180 / Math.PI), Degrees (Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3 (Degrees (eulerAngles.x + xAngle), Degrees (eulerAngles.y + yAngle), Degrees (eulerAngles.z + zAngle));
		}

		static float Degrees (double angle)
		{
			return (float)((angle % 360 + 360) % 360);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class Animator : Behaviour
	{
		public void SetBool (string name, bool value)
		{
			Debug.Log ("Animator on " + gameObject.name + ": " + name + " = " + value);
		}
	}

	public class Camera : Behaviour
	{
	}

	/// <summary>
	/// The engine's renderer is a Component with an enabled flag; a Behaviour here.
	/// </summary>
	public class MeshRenderer : Behaviour
	{
	}

	public class AudioClip
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("AudioSource on " + gameObject.name + " plays a clip once");
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>
		/// The max is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Held in memory for as long as the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel (string name)
		{
			SceneManagement.SceneManager.LoadScene (name);
		}

		public static void LoadLevelAsync (string name)
		{
			SceneManagement.SceneManager.LoadScene (name);
		}

		/// <summary>
		/// No browser here: prints the address.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}

	/// <summary>
	/// No Java VM here: prints the call.
	/// </summary>
	public class AndroidJavaClass
	{
		readonly string className;

		public AndroidJavaClass (string className)
		{
			this.className = className;
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log ("Java " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// No scene is written here: a load sets the loaded level's name and prints it.
	/// </summary>
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Application.loadedLevelName = sceneName;
			Debug.Log ("Scene loaded: " + sceneName);
		}

		public static void LoadSceneAsync (string sceneName)
		{
			LoadScene (sceneName);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
