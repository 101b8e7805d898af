// Stand-in for the Unity engine's static services that the game's scripts call: time, input, screen,
// application, log, saved settings, URL escaping, social platform and raycasts.
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, Mouse0 }

	public enum DeviceOrientation { Unknown, Portrait, LandscapeLeft, LandscapeRight }

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>
	/// deltaTime is the fixed frame step times timeScale; realtimeSinceStartup goes on unscaled. Kept
	/// in decimal inside, so that a delay of whole frames ends on its frame.
	/// </summary>
	public static class Time
	{
		internal static decimal now, real;

		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get { return (float)now; } }
		public static float realtimeSinceStartup { get { return (float)real; } }

		internal static void Advance()
		{
			decimal step = (decimal)Engine.Step * (decimal)timeScale;
			deltaTime = (float)step;
			now += step;
			real += (decimal)Engine.Step;
		}

		internal static void Reset() { timeScale = 1f; deltaTime = 0f; now = real = 0m; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static DeviceOrientation deviceOrientation { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 ? Engine.mouseDown : Engine.keyDown == key; }
	}

	public static class Screen
	{
		static ScreenOrientation shown;

		public static int sleepTimeout;
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }

		public static ScreenOrientation orientation
		{
			get { return shown; }
			set { shown = value; Engine.Print("screen turned: " + value); }
		}

		internal static void Reset() { shown = ScreenOrientation.LandscapeLeft; sleepTimeout = 0; }
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.RequestLevel(index); }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static void OpenURL(string url) { Engine.Print("url opened: " + url); }
		public static void Quit() { Engine.Print("quit"); Engine.HasQuit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }

		internal static void Clear() { ints.Clear(); }
	}

	public static class WWW
	{
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider under the ray's origin.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { collider = (Collider)Engine.Hit(ray.origin, true) };
			return hitInfo.collider != null;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportScore(long score, string board, Action<bool> callback);
	}
}
