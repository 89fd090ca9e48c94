// Stand-in for the Unity player loop, the host side that Unity itself plays: it holds the scene's
// objects and runs their scripts frame by frame. Whoever plays the host (the example, a test)
// builds the objects a scene would hold, registers prefabs and art, clicks and touches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Pending> invokes = new List<Pending> ();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		internal static int pendingLevel = -1;
		static int frameCount;
		static double clock;

		/// <summary>Builders of the scenes by index, run when Application.LoadLevel reaches them.</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action> ();
		/// <summary>Every line written by Debug.Log, print and the logging stand-ins.</summary>
		public static readonly List<string> Log = new List<string> ();

		/// <summary>Plays one frame: Start, Update, coroutines and Invoke calls due, destroys due, a pending level load.</summary>
		public static void Frame (float deltaTime = 1f / 30f)
		{
			Time.deltaTime = deltaTime;
			Input.BeginFrame ();
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours [i];
				if (!b.started && Runs (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (b.started && Runs (b))
					Call (b, "Update");
			foreach (Coroutine c in coroutines.ToArray ())
				if (frameCount >= c.resumeFrame && Time.time >= c.resumeAt - 0.0001f) {
					coroutines.Remove (c);
					Step (c);
				}
			foreach (Pending p in invokes.ToArray ())
				if (Time.time >= p.due - 0.0001f) {
					invokes.Remove (p);
					if (p.owner.gameObject.inScene)
						Call (p.owner, p.method);
				}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray ())
				if (Time.time >= d.Value - 0.0001f) {
					destroys.Remove (d);
					Remove (d.Key);
				}
			if (pendingLevel >= 0)
				LoadPendingLevel ();
			Input.EndFrame ();
			frameCount++;
			clock += deltaTime;
			Time.time = (float)clock;
		}

		/// <summary>Plays frames until the given game time has passed.</summary>
		public static void Run (float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 0.0001f)
				Frame ();
		}

		/// <summary>The mouse button goes down at this screen point in the next frame.</summary>
		public static void Click (Vector2 screenPoint)
		{
			Input.pendingClick = true;
			Input.pendingPosition = screenPoint;
		}

		/// <summary>These touches are on the screen in the next frame.</summary>
		public static void Touch (params Touch[] touches)
		{
			Input.pendingTouches = touches;
		}

		/// <summary>Registers what Resources.Load finds at this path; a GameObject leaves the scene as a prefab.</summary>
		public static void AddAsset (string path, Object asset)
		{
			if (asset is GameObject)
				TakeOut ((GameObject)asset);
			assets [path] = asset;
		}

		/// <summary>Drops every object, asset, scene builder, coroutine, log line and input; time and level to 0.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			assets.Clear ();
			Scenes.Clear ();
			Log.Clear ();
			Input.pendingClick = false;
			Input.pendingTouches = null;
			Input.EndFrame ();
			pendingLevel = -1;
			frameCount = 0;
			clock = 0;
			Time.time = 0f;
			Application.loadedLevel = 0;
		}

		static bool Runs (MonoBehaviour b)
		{
			return b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;
		}

		internal static void Call (Component target, string method)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try {
				m.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Debug.Log ("Exception in " + target.GetType ().Name + "." + method + ": " + e.InnerException);
			}
		}

		internal static void Step (Coroutine c)
		{
			if (!c.owner.gameObject.inScene)
				return;
			try {
				if (!c.routine.MoveNext ())
					return;
			} catch (Exception e) {
				Debug.Log ("Exception in coroutine of " + c.owner.GetType ().Name + ": " + e);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeFrame = frameCount + 1;
			c.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
			coroutines.Add (c);
		}

		internal static void ScheduleDestroy (Object obj, float due)
		{
			destroys.Add (new KeyValuePair<Object, float> (obj, due));
		}

		static void Remove (Object obj)
		{
			Component c = obj as Component;
			if (c != null) {
				c.gameObject.components.Remove (c);
				behaviours.Remove (c as MonoBehaviour);
				return;
			}
			GameObject go = (GameObject)obj;
			if (!go.inScene)
				return;
			go.transform.SetParentLocal (null);
			TakeOut (go);
		}

		static void TakeOut (GameObject go)
		{
			go.inScene = false;
			objects.Remove (go);
			behaviours.RemoveAll (b => b.gameObject == go);
			coroutines.RemoveAll (c => c.owner.gameObject == go);
			foreach (Transform child in go.transform.children)
				TakeOut (child.gameObject);
		}

		static void LoadPendingLevel ()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.keptOnLoad)
					Remove (go);
			invokes.RemoveAll (p => !p.owner.gameObject.inScene);
			destroys.RemoveAll (d => !(d.Key as GameObject ?? ((Component)d.Key).gameObject).inScene);
			Application.loadedLevel = level;
			Action build;
			if (Scenes.TryGetValue (level, out build))
				build ();
		}
	}
}
