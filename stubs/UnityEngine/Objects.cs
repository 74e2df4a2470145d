// Stand-in for the Unity engine's object model: objects, game objects, components, transforms and
// behaviours. Only what the game's scripts call; the Engine driver runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// As in Unity, a destroyed object tests false and equal to null.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			// Any two null or destroyed objects compare equal here, even two different destroyed
			// ones, whereas Unity compares two non-null references by instance, so those would
			// differ.
			bool aLive = a, bLive = b;
			if (!aLive || !bLive)
			{
				return aLive == bLive;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Compares references only, so a destroyed object does not Equals null here, unlike Unity,
		/// where Equals follows the == rules.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.DestroyLater(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here; a component throws an invalid cast, whereas
			// Unity copies its game object and returns the matching component.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects)
			{
				Component c = go.activeInHierarchy ? go.GetComponent(type) : null;
				if (c)
				{
					return c;
				}
			}
			return null;
		}

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Add(new Transform());
			if (inScene)
			{
				Engine.objects.Add(this);
			}
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			if (!value)
			{
				Engine.Disable(this);
			}
			active = value;
			if (value)
			{
				Engine.WakeAll();
			}
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.destroyed)
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().Where(c => !c.destroyed).ToArray(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(need.type) == null)
				{
					AddComponent(need.type);
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			Add(c);
			Engine.Wake(c as MonoBehaviour);
			return c;
		}

		void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// Calls the named method on every behaviour of this object, private ones too.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed)
				{
					Engine.Call(c, methodName);
				}
			}
		}

		/// <summary>
		/// Matches the whole name only, whereas Unity also reads a name with slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : string.Empty));
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component c in components.GetRange(1, components.Count - 1))
			{
				// Makes a shallow copy, so fields that point into the original hierarchy still
				// point there, whereas Unity points them at the matching copies.
				Component cc = (Component)c.Copy();
				copy.Add(cc);
				cc.Cloned();
				Engine.Wake(cc as MonoBehaviour);
			}
			foreach (Transform child in transform)
			{
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }

		/// <summary>
		/// Lets a copy made by Instantiate stop sharing mutable parts with its original.
		/// </summary>
		internal virtual void Cloned()
		{
		}
	}

	/// <summary>
	/// Positions and rotations are kept in world space; moving or turning a transform carries its
	/// children with it.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Vector3 worldPosition;
		Quaternion worldRotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		/// <summary>
		/// Only stored here: it scales neither positions nor children, unlike Unity.
		/// </summary>
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get { return worldPosition; }
			set { Move(value - worldPosition, Quaternion.identity); }
		}

		public Quaternion rotation
		{
			get { return worldRotation; }
			set { Move(Vector3.zero, value * Quaternion.Inverse(worldRotation)); }
		}

		public Vector3 eulerAngles
		{
			get { return worldRotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Moves by offset and turns by turn about this transform's own position, children alike.
		/// </summary>
		void Move(Vector3 offset, Quaternion turn)
		{
			Vector3 pivot = worldPosition;
			worldPosition += offset;
			worldRotation = Quaternion.Normalize(turn * worldRotation);
			foreach (Transform child in AllChildren())
			{
				child.worldPosition = pivot + offset + turn * (child.worldPosition - pivot);
				child.worldRotation = Quaternion.Normalize(turn * child.worldRotation);
			}
		}

		internal List<Transform> AllChildren()
		{
			List<Transform> all = new List<Transform>();
			foreach (Transform child in children)
			{
				all.Add(child);
				all.AddRange(child.AllChildren());
			}
			return all;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void Rotate(Vector3 eulers) { rotation = worldRotation * Quaternion.Euler(eulers); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - worldPosition;
			if (d.magnitude > 1e-5f)
			{
				rotation = Quaternion.LookRotation(d, Vector3.up);
			}
		}

		public Vector3 TransformDirection(Vector3 direction) { return worldRotation * direction; }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled && !value)
				{
					Engine.Disabled(this);
				}
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void Cloned()
		{
			awoken = started = false;
		}

		public static void print(object message) { Debug.Log(message); }

		/// <summary>
		/// Returns nothing, whereas Unity returns a Coroutine that can be yielded on or stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine, null); }

		public void StartCoroutine(string methodName)
		{
			Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
		}

		public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }

		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
