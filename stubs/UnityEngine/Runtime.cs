// Stand-in for the rest of the Unity runtime that the game's scripts call: PlayerPrefs (in
// memory), Resources, Application, Input, Screen, Time, Debug, audio, Animation, TextMesh and the
// Android bridge (AndroidJavaClass, AndroidJavaObject), whose calls are only logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat (string key) { object v; return values.TryGetValue (key, out v) && v is float ? (float)v : 0f; }
		public static string GetString (string key) { object v; return values.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			Object asset;
			return Engine.assets.TryGetValue (path, out asset) ? asset : null;
		}

		public static Object Load (string path, Type systemTypeInstance)
		{
			Object asset = Load (path);
			return systemTypeInstance.IsInstanceOfType (asset) ? asset : null;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
		}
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
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool pendingClick, mouseDown;
		internal static Vector3 pendingPosition;
		internal static Touch[] pendingTouches, touches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		internal static void BeginFrame ()
		{
			mouseDown = pendingClick;
			if (pendingClick)
				mousePosition = pendingPosition;
			touches = pendingTouches ?? new Touch[0];
			pendingClick = false;
			pendingTouches = null;
		}

		internal static void EndFrame ()
		{
			mouseDown = false;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			string line = message == null ? "Null" : message.ToString ();
			Console.WriteLine (line);
			Engine.Log.Add (line);
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool playOnAwake = true;
		public bool isPlaying;

		/// <summary>
		/// Only sets the flag: nothing plays and isPlaying never clears, while Unity clears it when
		/// the clip ends.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		// The host clears isPlaying when the clip would end.
		public bool isPlaying {
			get { return playing != null; }
			set { playing = value ? playing ?? "" : null; }
		}

		/// <summary>
		/// Any name is accepted and true returned; Unity returns false when no clip has that name.
		/// </summary>
		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("Android " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		/// <summary>
		/// Builds a new T from the class and field names instead of reading a Java static field, as
		/// Unity does.
		/// </summary>
		public T GetStatic<T> (string fieldName)
		{
			return (T)Activator.CreateInstance (typeof(T), className + "." + fieldName, new object[0]);
		}
	}
}
