// Stand-in for the Unity engine's objects and components (UnityEngine is not served by any
// registry): only the members that the game's scripts and the start call. Objects have no parents,
// so local position and rotation are the world ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;

		public readonly List<Component> components = new List<Component>();

		bool isActive = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public bool activeSelf => isActive;

		public bool active
		{
			get => isActive;
			set => SetActive(value);
		}

		/// <summary>Deactivating an object ends the coroutines of its components.</summary>
		public void SetActive(bool value)
		{
			isActive = value;
			if (!value)
			{
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
			}
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>Calls the method on every component of this object (there are no children).</summary>
		public void BroadcastMessage(string methodName) => Engine.Send(this, methodName);

		public void BroadcastMessage(string methodName, object parameter) => Engine.Send(this, methodName, parameter);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>The old shortcut for the object's active state.</summary>
		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public static implicit operator bool(Component c) => c != null;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs to the first yield now; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, body = routine });
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition
		{
			get => position;
			set => position = value;
		}

		public Quaternion localRotation
		{
			get => rotation;
			set => rotation = value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		/// <summary>The old form: turns about the axis through the object's own position, in radians.</summary>
		public void RotateAround(Vector3 axis, float angle) => rotation = Quaternion.AngleAxis(angle * 57.29578f, axis) * rotation;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Texture2D
	{
	}

	public class Light : Component
	{
		public float intensity = 1f;

		public float range = 10f;
	}

	public class Camera : Component
	{
		public float farClipPlane = 1000f;
	}

	public class Terrain : Component
	{
		public float treeDistance;

		public float treeBillboardDistance;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;

		public Color startColor = Color.white;
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) => parameters[name] = value;

		public void SetFloat(string name, float value) => parameters[name] = value;
	}

	public class AudioSource : Component
	{
		public float volume = 1f;

		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;

		public static Color fogColor;

		public static Material skybox;
	}

	/// <summary>There is no browser or platform here: OpenURL prints and keeps the address, Quit ends the host's loop.</summary>
	public static class Application
	{
		public static string openedURL;

		public static bool quitting;

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("open " + url);
		}

		public static void Quit() => quitting = true;
	}

	public static class Time
	{
		public static float deltaTime;

		public static double time;
	}

	/// <summary>Saved values, kept for the run of the program; a missing key reads as 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static IEnumerable<KeyValuePair<string, object>> All => values;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteKey(string key) => values.Remove(key);

		public static void DeleteAll() => values.Clear();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }

		public Vector2 deltaPosition { get; set; }
	}

	/// <summary>Set by the host: the tilt stays until changed; touches and the Fire1 press are queued and each lasts one frame.</summary>
	public static class Input
	{
		public static Vector3 acceleration { get; set; }

		public static readonly Queue<Touch[]> queuedTouches = new Queue<Touch[]>();

		public static int queuedFire1;

		static Touch[] touches = new Touch[0];

		static bool fire1;

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire1;

		internal static void NextFrame()
		{
			touches = queuedTouches.Count > 0 ? queuedTouches.Dequeue() : new Touch[0];
			fire1 = queuedFire1 > 0;
			if (fire1)
			{
				queuedFire1--;
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
