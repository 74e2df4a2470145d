// Stand-in for the Unity engine's services: time, screen, input, saved settings, logging,
// resources, scene loading, sphere physics, immediate-mode GUI and gizmos. Only what the game's
// scripts call; the Engine driver feeds them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get { return Engine.FrameLength * timeScale; } }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode
	{
		Escape = 27,
		Space = 32,
		A = 97,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		LeftShift = 304,
		LeftControl = 306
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
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static List<Touch> touchList = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }
		public static bool multiTouchEnabled { get; set; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }
		public static bool anyKey { get { return held.Count > 0 || mouseHeld; } }

		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		/// <summary>
		/// Only the horizontal axis, from the arrow keys, with no smoothing.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			if (axisName != "Horizontal")
			{
				return 0f;
			}
			return (GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) ? 1f : 0f);
		}

		/// <summary>
		/// Edges last one frame; ended touches go and the others stand still until moved.
		/// </summary>
		internal static void NextFrame()
		{
			down.Clear();
			up.Clear();
			mouseDown = mouseUp = false;
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touchList.Count; i++)
			{
				Touch t = touchList[i];
				t.phase = TouchPhase.Stationary;
				touchList[i] = t;
			}
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// Resources/path.png gives a texture of that size, Resources/path.prefab an empty object
		/// outside the scene; anything else gives null.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset))
			{
				return asset;
			}
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".png"))
			{
				byte[] png = File.ReadAllBytes(file + ".png");
				asset = new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
				asset.name = name;
			}
			else if (File.Exists(file + ".prefab"))
			{
				asset = new GameObject(name, false);
			}
			loaded[path] = asset;
			return asset;
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get { return isDone ? 1f : 0.9f; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name) { Engine.RequestLoad(name, false, 0); }
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneName(index), false, 0); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoad(levelName, false, 1); }
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.RequestLoad(levelName, true, 1); }

		/// <summary>
		/// Every scene is local, so it is always fully streamed.
		/// </summary>
		public static float GetStreamProgressForLevel(string levelName) { return 1f; }

		/// <summary>
		/// No browser here: the address is printed.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("OpenURL: " + url); }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		/// <summary>
		/// The nearest sphere that the ray enters within distance; a ray starting inside one does
		/// not hit it.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 oc = origin - c.transform.position;
				float b = Vector3.Dot(oc, d);
				float disc = b * b - (Vector3.Dot(oc, oc) - c.radius * c.radius);
				float t = -b - (float)Math.Sqrt(Math.Max(0f, disc));
				if (oc.magnitude > c.radius && disc >= 0f && t >= 0f && t <= best)
				{
					best = t;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	/// <summary>
	/// Nothing is drawn. Labels are kept for reading back; a button is pressed in the frame whose
	/// mouse press lies in its rect, in GUI coordinates from the top left, through GUI.matrix.
	/// </summary>
	public static class GUI
	{
		internal static Vector2 groupOffset;
		public static Matrix4x4 matrix { get; set; }

		public static void Label(Rect position, string text) { Engine.labels.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }
		public static bool Button(Rect position, string text) { return Pressed(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Pressed(position); }

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void BeginGroup(Rect position) { groupOffset = new Vector2(groupOffset.x + position.x, groupOffset.y + position.y); }
		public static void EndGroup() { groupOffset = new Vector2(0f, 0f); }

		static bool Pressed(Rect position)
		{
			Vector3 m = Input.mousePosition;
			Vector2 p = new Vector2(m.x / matrix.m00 - groupOffset.x, (Screen.height - m.y) / matrix.m11 - groupOffset.y);
			return Input.GetMouseButtonDown(0) && position.Contains(p);
		}
	}

	/// <summary>
	/// Editor-only drawing: nothing happens.
	/// </summary>
	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawSphere(Vector3 center, float radius)
		{
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}
	}
}
