// Stand-in for the Unity engine's scripting API (not Unity's code): only the members that the scripts
// in src/ and the start program call. Engine.cs runs the scenes and frames behind it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		// As in Unity, a destroyed object compares equal to null and counts as false.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => this == other as Object;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Destruction takes effect at once, while Unity destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				foreach (Component c in go.components) c.destroyed = true;
				Engine.objects.Remove(go);
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	// No parent hierarchy: localPosition is the position.
	public class Transform : Component
	{
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition { get => position; set => position = value; }
		public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;
		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
		public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Resume(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height,
				pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}
	}

	public class Texture : Object { }

	// Holds the downloaded bytes; nothing is decoded or drawn.
	public class Texture2D : Texture
	{
		public readonly byte[] bytes;
		public Texture2D(byte[] bytes) => this.bytes = bytes ?? new byte[0];
	}

	public class Sprite : Object { }

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class HideInInspector : Attribute { }
	public class AsyncOperation { }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Matrix4x4 { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// Downloads at once: plain paths (tried in the working directory, then beside the program), file://
	// addresses and http(s). A coroutine that yields it goes on in the next frame.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public readonly string error, text;
		public readonly Texture2D texture;

		/// <summary>
		/// This blocks until the bytes are read, where Unity's WWW downloads in the background over
		/// frames.
		/// </summary>
		public WWW(string url)
		{
			try
			{
				byte[] bytes;
				if (url.StartsWith("http://") || url.StartsWith("https://"))
					bytes = http.GetByteArrayAsync(url).GetAwaiter().GetResult();
				else
				{
					string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
					bytes = File.ReadAllBytes(File.Exists(path) ? path : Path.Combine(AppContext.BaseDirectory, path));
				}
				text = Encoding.UTF8.GetString(bytes);
				texture = new Texture2D(bytes) { name = Path.GetFileName(url) };
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	public static class Application
	{
		/// <summary>
		/// Always LAN, whatever the machine's connection, unlike Unity.
		/// </summary>
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel(string name) => Engine.Load(name);
		public static float GetStreamProgressForLevel(string levelName) => Engine.Has(levelName) ? 1 : 0;
		/// <summary>
		/// Prints the address instead of opening it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1920 by 1080, unlike Unity, which gives the real screen size.
		/// </summary>
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class Time
	{
		public static float deltaTime => Engine.Step;
	}

	// A tap: one frame with the button down, the next with it up (when GUI buttons answer).
	public static class Input
	{
		internal static bool down, up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		// GUI rectangles count y from the top of the screen.
		public static bool Button(Rect position, string text) =>
			Input.up && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		/// <summary>
		/// Text and style are ignored here, and neither overload applies GUI.matrix to the
		/// rectangle as Unity does.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
	}

	// Kept in a file, one "key<TAB>value" a line, written on every change; file is the start's setting.
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string file
		{
			get => path;
			set
			{
				path = value;
				values = File.Exists(value) ? File.ReadAllLines(value).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
		}

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			// Unity writes PlayerPrefs to disk only on PlayerPrefs.Save or on quit.
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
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
