// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the
// game's scripts and the example's scenes call. A virtual clock runs frames of 1/60 s; nothing is
// drawn, and what a player would see or hear is printed, one line each. Engine, at the end, is the
// host's side (build order, frames, pointer) and not part of Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
	// Unity's UI namespace; the scripts name it but use none of its types.
	internal class Marker { }
}

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("log " + message);
	}

	public static class Time
	{
		public static float time => Engine.frameCount / 60f;
	}

	public enum SystemLanguage { English, Chinese, German, Indonesian, Thai }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel => Engine.loadedLevel;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void OpenURL(string url) => Engine.Print("url " + url);
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	/// <summary>Kept in the file Engine.PrefsFile, so that it outlives a run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Load() => File.Exists(Engine.PrefsFile)
			? File.ReadAllLines(Engine.PrefsFile).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static bool HasKey(string key) => Load().ContainsKey(key);
		public static int GetInt(string key) => Load().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Engine.PrefsFile)));
			File.WriteAllLines(Engine.PrefsFile, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.pendingDestroy.Add(obj);
		}

		/// <summary>Clones a GameObject with its components and children, at the scene's root.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.eulerAngles = Vector3.zero;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		/// <summary>A new object stands at the root of the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.roots.Add(transform);
		}

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>The first object of that name active in the loaded scene, else null.</summary>
		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Any(c => required.type.IsInstanceOfType(c))) AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>Calls the named method, with 0 or 1 argument, on each behaviour of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Engine.Call(behaviour, methodName, value);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { activeSelf = activeSelf };
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component twin = (Component)component.MemberwiseCloneOf();
				twin.gameObject = copy;
				if (twin is MonoBehaviour behaviour) behaviour.started = false;
				copy.components.Add(twin);
			}
			foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		internal object MemberwiseCloneOf() => MemberwiseClone();
	}

	/// <summary>World position is the parent's world position plus localPosition; the parent's
	/// rotation and scale are not applied.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				(parentTransform == null ? Engine.roots : parentTransform.children).Remove(this);
				parentTransform = value;
				(value == null ? Engine.roots : value.children).Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs at once to the first yield, then on the frames its waits end.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });
	}

	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f, Width = 1024f, Height = 768f;

		/// <summary>The first camera in the loaded scene.</summary>
		public static Camera main => Engine.FindComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3((p.x - Width / 2) / PixelsPerUnit, (p.y - Height / 2) / PixelsPerUnit, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3(d.x * PixelsPerUnit + Width / 2, d.y * PixelsPerUnit + Height / 2, d.z);
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class BoxCollider : Component { }

	/// <summary>A clip plays for length seconds, or until stopped when it loops.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		public float length = 1f;
		bool playing;
		float playedAt;

		public bool isPlaying => playing && (loop || Time.time < playedAt + length);

		public void Play()
		{
			playing = true;
			playedAt = Time.time;
			Engine.Print("sound " + name);
		}

		public void Stop() => playing = false;
	}

	/// <summary>Particles are not drawn: starting them prints a line.</summary>
	[RequireComponent(typeof(Renderer))]
	public class ParticleSystem : Component
	{
		public void Play() => Engine.Print("particles " + name);
		public void Stop() { }
	}

	/// <summary>
	/// The host's side of the stand-in (not Unity): the build order of scenes, the frame loop on the
	/// virtual clock, the player's pointer and keys, and the printed lines.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
		}

		/// <summary>The build order: each scene's name and the code that builds its objects.</summary>
		public static readonly List<KeyValuePair<string, Action>> Levels = new List<KeyValuePair<string, Action>>();
		public static string PrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "unity3d", "PlayerPrefs.txt");
		public static int loadedLevel { get; private set; }
		internal static int frameCount;
		internal static int pendingLevel = -1;
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject pressed;

		public static void Print(string line) => Console.WriteLine(line);

		/// <summary>Empties the scene, the clock and the ad SDKs, as a new run does; the build order and
		/// the prefs file stay.</summary>
		public static void Reset()
		{
			Unload();
			frameCount = 0;
			pendingLevel = -1;
			pendingDestroy.Clear();
			pressed = null;
			Input.held.Clear();
			Advertisements.Advertisement.gameId = null;
			ChartboostSDK.Chartboost.cached.Clear();
		}

		/// <summary>Replaces the scene with level <paramref name="level"/> of the build order.</summary>
		public static void Load(int level)
		{
			Unload();
			loadedLevel = level;
			Print("level " + level + " " + Levels[level].Key);
			Levels[level].Value();
		}

		static void Unload()
		{
			foreach (Transform root in roots.ToList()) MarkDestroyed(root.gameObject);
			roots.Clear();
			routines.Clear();
		}

		/// <summary>Objects active in the hierarchy of the loaded scene, depth first.</summary>
		public static IEnumerable<GameObject> Active()
		{
			Stack<Transform> open = new Stack<Transform>(Enumerable.Reverse(roots.ToList()));
			while (open.Count > 0)
			{
				Transform t = open.Pop();
				if (!t.gameObject.activeSelf) continue;
				yield return t.gameObject;
				foreach (Transform child in Enumerable.Reverse(t.children.ToList())) open.Push(child);
			}
		}

		public static T FindComponent<T>() => Active().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

		/// <summary>One frame: Start of new behaviours, Update, due coroutines, then the end of
		/// frame: pending Destroys, then a pending LoadLevel.</summary>
		public static void Frame()
		{
			frameCount++;
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0)
			{
				foreach (MonoBehaviour behaviour in fresh)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours().ToList())
			{
				if (!behaviour.destroyed && behaviour.enabled) Call(behaviour, "Update", null);
			}
			foreach (Routine routine in routines.ToList())
			{
				if (Time.time + 0.0001f >= routine.wakeAt)
				{
					routines.Remove(routine);
					Resume(routine);
				}
			}
			foreach (Object obj in pendingDestroy.ToList()) Remove(obj);
			pendingDestroy.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		/// <summary>Runs frames for <paramref name="seconds"/> of the virtual clock, at least one.</summary>
		public static void Wait(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds * 60f - 0.001f));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Press(GameObject target, Vector3 world)
		{
			Point(world);
			pressed = target;
			Send(target, "OnMouseDown");
			Frame();
		}

		public static void Move(Vector3 world)
		{
			Point(world);
			if (pressed != null) Send(pressed, "OnMouseDrag");
			Frame();
		}

		public static void Release()
		{
			if (pressed != null) Send(pressed, "OnMouseUp");
			pressed = null;
			Frame();
		}

		/// <summary>Holds the key down for one frame.</summary>
		public static void Key(KeyCode key)
		{
			Input.held.Add(key);
			Frame();
			Input.held.Remove(key);
		}

		static void Point(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);

		// Pointer events reach the enabled behaviours of a live object that has a BoxCollider.
		static void Send(GameObject target, string message)
		{
			if (target.destroyed || target.GetComponent<BoxCollider>() == null) return;
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
			{
				Call(behaviour, message, null);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

		// As in Unity, a script's exception is printed and the frame goes on.
		static void Error(Exception e, string where) => Print("error " + e.GetType().Name + ": " + e.Message + " in " + where);

		internal static void Resume(Routine routine)
		{
			try
			{
				if (routine.owner.destroyed || !routine.steps.MoveNext()) return;
			}
			catch (Exception e)
			{
				Error(e, routine.owner.GetType().Name + " coroutine");
				return;
			}
			routine.wakeAt = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time + 0.001f;
			routines.Add(routine);
		}

		/// <summary>Calls the named method (private too, in base classes too) if the behaviour has one
		/// with 0 or 1 parameter; tells whether it had. An exception is printed, as Unity logs it.</summary>
		internal static bool Call(MonoBehaviour behaviour, string name, object value)
		{
			Type type = behaviour.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				}
				methods[(type, name)] = method;
			}
			if (method == null) return false;
			object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
			try
			{
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Error(e, type.Name + "." + name);
			}
			return true;
		}

		static void Remove(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				Transform parent = gameObject.transform.parent;
				(parent == null ? roots : parent.children).Remove(gameObject.transform);
				MarkDestroyed(gameObject);
			}
			else if (obj is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
		}

		static void MarkDestroyed(GameObject gameObject)
		{
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components) component.destroyed = true;
			foreach (Transform child in gameObject.transform.children) MarkDestroyed(child.gameObject);
		}
	}
}
