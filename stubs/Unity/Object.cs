// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the game's scripts call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>True only while the object exists.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Clones the object with its children and components as "Name(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast to GameObject makes passing a component throw InvalidCastException here,
			// while Unity clones that component's GameObject and returns the matching component of
			// the clone.
			GameObject source = (GameObject)original;
			GameObject clone = Engine.Clone(source, null);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awaken(clone);
			return clone;
		}

		/// <summary>
		/// The cast makes destroying a component throw here, while Unity removes only that
		/// component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) { Engine.DestroyLater((GameObject)obj, t); }

		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target is Component c ? c.gameObject : (GameObject)target); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T found) return found;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the components its RequireComponent attributes name first.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			Engine.Added(c);
			return c;
		}

		internal void Attach(Component c) { c.owner = this; components.Add(c); }

		public static GameObject Find(string name) { return Engine.Find(name, true); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public Animation animation { get { return owner.animation; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public GUITexture guiTexture { get { return owner.GetComponent<GUITexture>(); } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		/// <summary>What the component shows a player, for the example's show command.</summary>
		internal virtual string Describe() { return null; }

		internal Component Copy()
		{
			// MemberwiseClone keeps field references as they are, so a script field that points
			// into the source hierarchy still points at the source after cloning, while Unity's
			// Instantiate remaps such references to the clone.
			Component c = (Component)MemberwiseClone();
			if (c is MonoBehaviour m) m.awoken = m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		/// <summary>Turning a behaviour on or off calls its OnEnable or OnDisable.</summary>
		public bool enabled
		{
			get { return on; }
			set { if (on == value) return; on = value; Engine.EnabledChanged(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the named method, private ones too, after that much scaled game time.</summary>
		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get; private set; }

		public Vector3 position
		{
			// Only the parent's position is added here, so the parent's rotation and scale are
			// ignored, while Unity applies both.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(Vector3 eulers) { rotation = new Quaternion(rotation.eulerAngles + eulers); }

		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
			position = world;
		}
	}
}
