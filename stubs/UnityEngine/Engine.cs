// The stand-in engine's driver: Unity keeps its player loop inside, so a host runs it from here.
// It registers scene builders, loads scenes, feeds input and runs frames of 1/60 s of scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the scripts by hand, one frame per Frame call, in this order: queued input, Start for
	/// new behaviours, FixedUpdate, trigger and mouse messages, Update, coroutines, Invoke timers,
	/// OnGUI, due destroys and a pending scene load. Unlike Unity, FixedUpdate runs exactly once
	/// per frame instead of on its own timestep. Colliders are spheres, and any overlapping pair
	/// gets trigger messages, with no Rigidbody or isTrigger needed as in Unity.
	/// </summary>
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public double wake;
			public long frame;
			public bool stopped;
		}

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		class PendingLoad
		{
			public string scene;
			public bool additive;
			public int frames;
			public AsyncOperation operation = new AsyncOperation();
		}

		internal const float FrameLength = 1f / 60f;
		const double Epsilon = 1e-6;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<string> labels = new List<string>();
		internal static double now;
		static long frame;
		static List<string> sceneNames = new List<string>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static bool building;
		static List<MonoBehaviour> asleep = new List<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		static List<Timer> timers = new List<Timer>();
		static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static PendingLoad pending;
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
		static GameObject mouseTarget;
		static List<Action> inputs = new List<Action>();
		static Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		/// <summary>
		/// Where Debug.Log, print and the stand-ins' messages go.
		/// </summary>
		public static Action<string> Log = Console.WriteLine;

		/// <summary>
		/// Told the name of each scene once it is built.
		/// </summary>
		public static Action<string> SceneLoaded;

		/// <summary>
		/// The texts of the GUI labels drawn in the last frame.
		/// </summary>
		public static IList<string> Labels { get { return labels.AsReadOnly(); } }

		public static void AddScene(string name, Action builder)
		{
			sceneNames.Add(name);
			builders[name] = builder;
		}

		/// <summary>
		/// Loads a scene at once, as the player does with its first one.
		/// </summary>
		public static void Load(string name) { LoadNow(name, false); }

		public static void Run(float seconds)
		{
			for (int i = 0; i < (int)Math.Round(seconds / FrameLength); i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			Input.NextFrame();
			foreach (Action input in inputs)
			{
				input();
			}
			inputs.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			Send("FixedUpdate");
			Triggers();
			MouseMessages();
			Send("Update");
			RunRoutines();
			RunTimers();
			labels.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && Runs(b) && Method(b.GetType(), "OnGUI") != null)
				{
					GUI.matrix = Matrix4x4.Scale(new Vector3(1f, 1f, 1f));
					GUI.groupOffset = new Vector2(0f, 0f);
					Call(b, "OnGUI");
				}
			}
			foreach (KeyValuePair<Object, double> d in doomed.ToArray())
			{
				if (d.Value <= now + Epsilon)
				{
					doomed.Remove(d);
					Kill(d.Key);
				}
			}
			if (pending != null && pending.frames-- == 0)
			{
				PendingLoad load = pending;
				pending = null;
				LoadNow(load.scene, load.additive);
				load.operation.isDone = true;
			}
			frame++;
			now += Time.deltaTime;
		}

		public static void Key(KeyCode key, bool held)
		{
			inputs.Add(() =>
			{
				if (held && Input.held.Add(key))
				{
					Input.down.Add(key);
				}
				if (!held && Input.held.Remove(key))
				{
					Input.up.Add(key);
				}
			});
		}

		/// <summary>
		/// Puts the mouse at a pixel (from the bottom left), with button 0 held or not.
		/// </summary>
		public static void Mouse(float x, float y, bool held)
		{
			inputs.Add(() =>
			{
				Input.mousePosition = new Vector3(x, y, 0f);
				Input.mouseDown |= held && !Input.mouseHeld;
				Input.mouseUp |= !held && Input.mouseHeld;
				Input.mouseHeld = held;
			});
		}

		/// <summary>
		/// A finger at a pixel: it begins, moves while held, and ends when let go.
		/// </summary>
		public static void Touch(int fingerId, float x, float y, bool held)
		{
			inputs.Add(() =>
			{
				int i = Input.touchList.FindIndex(t => t.fingerId == fingerId);
				Touch touch = new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = TouchPhase.Began };
				if (i < 0 && held)
				{
					Input.touchList.Add(touch);
				}
				else if (i >= 0)
				{
					touch.phase = held ? TouchPhase.Moved : TouchPhase.Ended;
					Input.touchList[i] = touch;
				}
			});
		}

		/// <summary>
		/// An object by name, inactive ones too.
		/// </summary>
		public static GameObject Find(string name) { return objects.Find(o => o.name == name); }

		/// <summary>
		/// Clears the whole world: objects, scenes, saved settings, time and input.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				go.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			sceneNames.Clear();
			builders.Clear();
			asleep.Clear();
			routines.Clear();
			timers.Clear();
			doomed.Clear();
			touching.Clear();
			inputs.Clear();
			labels.Clear();
			PlayerPrefs.values.Clear();
			Input.held.Clear();
			Input.mouseHeld = false;
			Input.touchList.Clear();
			Input.NextFrame();
			pending = null;
			mouseTarget = null;
			now = 0;
			frame = 0;
			Time.timeScale = 1f;
			Application.loadedLevelName = string.Empty;
			Application.loadedLevel = 0;
		}

		internal static string SceneName(int index) { return sceneNames[index]; }

		internal static AsyncOperation RequestLoad(string scene, bool additive, int frames)
		{
			pending = new PendingLoad { scene = scene, additive = additive, frames = frames };
			return pending.operation;
		}

		static void LoadNow(string scene, bool additive)
		{
			// A name with no registered builder still clears the scene, reports it as loaded and
			// sets loadedLevel to -1, whereas Unity logs an error and loads nothing.
			string known = sceneNames.Find(n => string.Equals(n, scene, StringComparison.OrdinalIgnoreCase)) ?? scene;
			if (!additive)
			{
				foreach (GameObject go in objects.ToArray())
				{
					if (!go.transform.root.gameObject.keep)
					{
						Kill(go);
					}
				}
				Application.loadedLevelName = known;
				Application.loadedLevel = sceneNames.IndexOf(known);
			}
			Action builder;
			if (builders.TryGetValue(known, out builder))
			{
				building = true;
				try
				{
					builder();
				}
				finally
				{
					building = false;
				}
				WakeAll();
			}
			if (SceneLoaded != null)
			{
				SceneLoaded(known);
			}
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && Runs(b))
				{
					Call(b, message);
				}
			}
		}

		static void SendTo(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (Runs(b))
				{
					Call(b, message, args);
				}
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name);
				}
				methods[key] = m;
			}
			return m;
		}

		/// <summary>
		/// Calls a method by name, private ones too. As in Unity, an exception is logged and the
		/// frame goes on.
		/// </summary>
		internal static object Call(Component target, string name, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Log("Exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (b != null)
			{
				asleep.Add(b);
				WakeAll();
			}
		}

		/// <summary>
		/// Awake for every behaviour whose object is now active, unless a scene is being built.
		/// </summary>
		internal static void WakeAll()
		{
			if (building)
			{
				return;
			}
			foreach (MonoBehaviour b in asleep.ToArray())
			{
				if (b.destroyed || b.gameObject.activeInHierarchy)
				{
					asleep.Remove(b);
				}
				if (!b.destroyed && b.gameObject.activeInHierarchy && !b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			}
		}

		/// <summary>
		/// OnDisable for the running behaviours of an object about to go inactive or away.
		/// </summary>
		internal static void Disable(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			foreach (Transform t in new[] { go.transform }.Concat(go.transform.AllChildren()))
			{
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					if (Runs(b))
					{
						Call(b, "OnDisable");
					}
				}
			}
		}

		internal static void Disabled(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb != null && Runs(mb))
			{
				Call(mb, "OnDisable");
			}
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj)
			{
				doomed.Add(new KeyValuePair<Object, double>(obj, now + t));
			}
		}

		static void Kill(Object obj)
		{
			if (!obj)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				Disabled(c as Behaviour);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			Disable(go);
			go.transform.parent = null;
			foreach (Transform t in new[] { go.transform }.Concat(go.transform.AllChildren()))
			{
				t.gameObject.destroyed = true;
				t.gameObject.components.ForEach(c => c.destroyed = true);
				objects.Remove(t.gameObject);
			}
		}

		static void Triggers()
		{
			List<Collider> all = Colliders().ToList();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
					{
						KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
						now.Add(pair);
						string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
						SendTo(a.gameObject, message, b);
						SendTo(b.gameObject, message, a);
					}
				}
			}
			foreach (KeyValuePair<Collider, Collider> pair in touching)
			{
				if (!now.Contains(pair) && pair.Key && pair.Value && pair.Key.gameObject.activeInHierarchy && pair.Value.gameObject.activeInHierarchy)
				{
					SendTo(pair.Key.gameObject, "OnTriggerExit", pair.Value);
					SendTo(pair.Value.gameObject, "OnTriggerExit", pair.Key);
				}
			}
			touching = now;
		}

		/// <summary>
		/// OnMouseDown to the topmost GUITexture under a new press, then OnMouseDrag while held and
		/// OnMouseUp at the release, to the same object.
		/// </summary>
		static void MouseMessages()
		{
			if (Input.mouseDown)
			{
				// Only GUITextures get mouse messages here; in Unity, objects with colliders get
				// them too.
				mouseTarget = objects.Where(o => o.activeInHierarchy && o.guiTexture && o.guiTexture.enabled
					&& o.guiTexture.HitTest(Input.mousePosition)).OrderBy(o => o.transform.position.z).LastOrDefault();
				if (mouseTarget)
				{
					SendTo(mouseTarget, "OnMouseDown");
				}
			}
			else if (Input.mouseHeld && mouseTarget)
			{
				SendTo(mouseTarget, "OnMouseDrag");
			}
			if (Input.mouseUp && mouseTarget)
			{
				SendTo(mouseTarget, "OnMouseUp");
				mouseTarget = null;
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			if (body != null)
			{
				Routine r = new Routine { owner = owner, body = body, name = name };
				routines.Add(r);
				Step(r);
			}
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			routines.ForEach(r => r.stopped |= r.owner == owner && r.name == name);
		}

		static void Step(Routine r)
		{
			try
			{
				r.stopped |= !r.body.MoveNext();
			}
			catch (Exception e)
			{
				Log("Exception in " + r.owner.GetType().Name + " coroutine: " + e);
				r.stopped = true;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = now + (wait == null ? 0f : wait.seconds);
			r.frame = frame + 1;
		}

		/// <summary>
		/// A routine goes on from the next frame on, once its wait is over in scaled time; it ends
		/// with its object.
		/// </summary>
		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!r.stopped && r.owner && r.owner.gameObject.activeInHierarchy && frame >= r.frame && now + Epsilon >= r.wake)
				{
					Step(r);
				}
			}
			routines.RemoveAll(r => r.stopped || !r.owner || !r.owner.gameObject.activeInHierarchy);
		}

		internal static void Schedule(MonoBehaviour owner, string method, float time, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, due = now + time, rate = rate });
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (!t.owner)
				{
					timers.Remove(t);
				}
				else if (now + Epsilon >= t.due)
				{
					if (t.rate < 0f)
					{
						timers.Remove(t);
					}
					t.due += t.rate;
					Call(t.owner, t.method);
				}
			}
		}
	}
}
