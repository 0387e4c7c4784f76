// Stand-in for the Unity 4.6 engine (UnityEngine): a plain stand-in, not a rebuild of Unity.
// It holds only the types and members that the game's scripts call. Their objects live in the
// level that Engine (Engine.cs) builds and runs; what a player would see or hear is written out
// through Engine.Say. A collider's place on screen is its object's position (x, y); z is depth.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Active().SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool destroyed;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }

		/// <summary>The first active, undestroyed object of that name, or null.</summary>
		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(o => o.name == name); }

		/// <summary>Calls the method by name on every script of this object that has it.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value == null ? new object[0] : new[] { value });
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

		public Light light { get { return GetComponent<Light>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(time, this, methodName, () => Engine.Call(this, methodName, new object[0]));
		}

		public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }

		/// <summary>Runs the routine to its first yield now, then on as each WaitForSeconds (or frame) ends.</summary>
		public void StartCoroutine(IEnumerator routine) { Engine.Step(this, routine); }

		public static void print(object message) { Engine.Say(message.ToString()); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// The stand-in has no parents, so local and world values are the same.
		public Vector3 localPosition { get { return position; } set { position = value; } }

		/// <summary>The way the object faces, from its rotation about x (pitch) and y (yaw).</summary>
		public Vector3 forward
		{
			get
			{
				double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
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
	}

	public struct RaycastHit2D { }

	/// <summary>A box on screen, size pixels wide and high, around its object's position.</summary>
	public class Collider : Component
	{
		public float size = 30;
	}

	public static class Physics
	{
		/// <summary>The nearest (smallest z) collider of an active object under the ray's screen point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			foreach (Collider c in Engine.Active().SelectMany(o => o.components.OfType<Collider>()))
			{
				Vector3 p = c.transform.position;
				if (Math.Abs(p.x - ray.origin.x) <= c.size / 2 && Math.Abs(p.y - ray.origin.y) <= c.size / 2
					&& (hit.collider == null || p.z < hit.point.z))
					hit = new RaycastHit { collider = c, point = p };
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.Active().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, transform.forward); }
		public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, 0); }
	}

	/// <summary>The host sets the mouse and a left-button release for the next frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool leftButtonReleased;
		public static bool GetMouseButtonUp(int button) { return button == 0 && leftButtonReleased; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Say(message.ToString()); }
	}

	public static class Application
	{
		/// <summary>Clears the level and builds the one the host registered under that name, at the frame's end.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Engine.Say("url: " + url); }

		/// <summary>Where saves go: the folder in HAUNTEDHOUSE_SAVES, else one in the user's data folder.</summary>
		public static string persistentDataPath
		{
			get
			{
				return Environment.GetEnvironmentVariable("HAUNTEDHOUSE_SAVES")
					?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "hauntedhouse");
			}
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float playingUntil = -1;

		public bool isPlaying { get { return Time.time < playingUntil; } }

		public void Play()
		{
			playingUntil = Time.time + clip.length;
			if (AudioListener.volume > 0) Engine.Say("sound: " + clip.name);
		}

		public void Stop() { playingUntil = -1; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (AudioListener.volume > 0) Engine.Say("sound: " + clip.name); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string name) { Engine.Say("animation: " + gameObject.name + " " + name); }
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		public bool enableEmission = true;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class GUITexture : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public class Texture : Object
	{
		public int width = 32;
		public int height = 32;
	}

	public class Sprite : Object { }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUI
	{
		/// <summary>Draws nothing: the stand-in has no renderer.</summary>
		public static void Label(Rect position, Texture image) { }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static bool showCursor = true;
		public static bool fullScreen;
		public static int width = 1280;
		public static int height = 720;

		/// <summary>The monitor's own resolution.</summary>
		public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080 }; } }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Engine.Say("screen: " + width + "x" + height + (fullscreen ? " full screen" : " window"));
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static float value { get { return (float)generator.NextDouble(); } }
		public static float Range(float min, float max) { return min + value * (max - min); }
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
	}

	public static class Time
	{
		/// <summary>The time of the frame under way, or of the last one, on the loop's own clock.</summary>
		public static float time { get { return Engine.frame * Engine.frameTime; } }
	}
}
