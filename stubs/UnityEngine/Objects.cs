// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): only what the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Object overloads == so that a destroyed object compares equal to null; this stub
	/// does not, so a destroyed object stays non-null here.
	/// </summary>
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			if (obj != null)
				Engine.ScheduleDestroy (obj, Time.time + t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.keptOnLoad = true;
		}

		public static Object Instantiate (Object original)
		{
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = go.Copy (null, new Dictionary<object, object> ());
			copy.name = go.name + "(Clone)";
			copy.AwakeAll ();
			return original is GameObject ? copy : (Object)copy.GetComponent (original.GetType ());
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate (original);
			Transform t = (copy as GameObject ?? ((Component)copy).gameObject).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool keptOnLoad, inScene;
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Engine.objects.Add (this);
			inScene = true;
			foreach (Type type in components)
				AddComponent (type);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		/// <summary>
		/// This stub only runs Awake on activation; Unity also sends OnEnable when an object is
		/// activated and OnDisable when it is deactivated.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value)
				AwakeAll ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			Attach (c);
			if (activeInHierarchy && inScene)
				c.DoAwake ();
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			// Any tag string is accepted here, and a tag that matches nothing gives null, unlike
			// Unity, which throws for a tag not defined in the project.
			return Engine.objects.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				Engine.behaviours.Add ((MonoBehaviour)c);
		}

		internal void AwakeAll ()
		{
			if (!activeInHierarchy || !inScene)
				return;
			foreach (Component c in components.ToArray ())
				c.DoAwake ();
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.AwakeAll ();
		}

		// Copies this object, its components' fields and its children. References to anything
		// inside the copied hierarchy are pointed at the copies, as Unity does.
		internal GameObject Copy (Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			map [this] = copy;
			map [transform] = copy.transform;
			if (parent != null)
				copy.transform.SetParentLocal (parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components) {
				if (c is Transform)
					continue;
				Component cc = c.Clone ();
				map [c] = cc;
				copy.Attach (cc);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform, map);
			if (parent == null)
				foreach (object o in map.Values)
					if (o is Component && !(o is Transform))
						((Component)o).Remap (map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal void DoAwake ()
		{
			if (awoken)
				return;
			awoken = true;
			Engine.Call (this, "Awake");
		}

		internal virtual Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = false;
			return c;
		}

		internal void Remap (Dictionary<object, object> map)
		{
			for (Type t = GetType (); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (this);
					if (v != null && map.ContainsKey (v))
						f.SetValue (this, map [v]);
				}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Adds only the parent's position; Unity also applies the parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				SetParentLocal (value);
				position = world;
			}
		}

		internal void SetParentLocal (Transform value)
		{
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = value;
			if (value != null)
				value.children.Add (this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Clone ()
		{
			MonoBehaviour c = (MonoBehaviour)base.Clone ();
			c.started = false;
			return c;
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.Step (c);
			return c;
		}

		public void StopAllCoroutines ()
		{
			Engine.coroutines.RemoveAll (c => c.owner == this);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Pending { owner = this, method = methodName, due = Time.time + time });
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int resumeFrame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
