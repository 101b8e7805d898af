/*
 * Turns text commands into game input: the constructor resets Engine onto the given writer,
 * registers the scenes and loads Splash, and Run passes each line to Execute until input ends or
 * the game quits. Execute picks a handler by command name and word count. Pointer handlers map
 * world positions through Camera.main and run Engine frames between press, moves and release. A
 * failed lookup returns a message, which Execute prints after "error: ".
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Plays the game from scene 0 and reads the typed commands of ../shared/jobs.md, one a line.
	/// </summary>
	public class Host
	{
		/// <summary>
		/// A drag makes this many pointer moves, each followed by a frame, so with the press frame
		/// and the release frame it spans 12 frames.
		/// </summary>
		const int DragFrames = 10;

		public Host(TextWriter output)
		{
			Engine.Reset(output);
			Scenes.AddAll();
			Engine.Load("Splash");
		}

		public void Run(TextReader input)
		{
			string line;
			while (!Engine.HasQuit && (line = input.ReadLine()) != null) Execute(line);
		}

		/// <summary>Runs one command; an unknown command or name prints one error line.</summary>
		public void Execute(string line)
		{
			int hash = line.IndexOf('#');
			// A null separator array splits on any whitespace, and text after '#' is dropped
			// first, so "tap Ball # note" gives the two words tap and Ball.
			string[] words = (hash < 0 ? line : line.Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			string error = null;
			// Keying on the word count sends "drag A B" to drag/3 and "drag A 1 2" to drag/4; a
			// command with the wrong number of words falls to the default case.
			switch (words[0] + "/" + words.Length)
			{
				case "click/2": error = Click(words[1]); break;
				case "tap/1": Tap(new Vector3(Screen.width / 2f, Screen.height / 2f, 0)); break;
				case "tap/2": error = Named(words[1], go => Tap(ScreenPoint(go))); break;
				case "drag/3": error = Named(words[1], go => Named(words[2], target => Drag(go, ScreenPoint(target)))); break;
				case "drag/4": error = Named(words[1], go => Drag(go, Camera.main.WorldToScreenPoint(new Vector3(Number(words[2]), Number(words[3]), 0)))); break;
				case "key/2":
					if (Enum.TryParse(words[1], out KeyCode key)) { Engine.PressKey(key); Engine.Frame(); }
					else error = "no key " + words[1];
					break;
				case "tilt/2":
					if (Enum.TryParse(words[1], out DeviceOrientation orientation)) Engine.Tilt(orientation);
					else error = "no orientation " + words[1];
					break;
				case "wait/2": Wait(Number(words[1])); break;
				case "show/1": Engine.Print(string.Join(", ", Engine.ActiveNames())); break;
				case "show/2":
					GameObject shown = Engine.Find(words[1], false);
					if (shown == null) error = "no object " + words[1];
					else Engine.Print(Engine.Describe(shown));
					break;
				default: error = "unknown command: " + line.Trim(); break;
			}
			if (error != null) Engine.Print("error: " + error);
		}

		/// <summary>Runs frames for that many seconds of real time, or until the game quits.</summary>
		public void Wait(float seconds)
		{
			// The frame count is seconds divided by Engine.Step, rounded; a zero or negative time
			// runs no frames.
			for (int i = (int)Math.Round(seconds / Engine.Step); i > 0 && !Engine.HasQuit; i--) Engine.Frame();
		}

		static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

		static string Named(string name, Func<GameObject, string> use)
		{
			GameObject go = Engine.Find(name, true);
			return go == null ? "no active object " + name : use(go);
		}

		static Vector3 ScreenPoint(GameObject go) { return Camera.main.WorldToScreenPoint(go.transform.position); }

		/// <summary>Presses the button wired to that public method of the scene's script, then runs the frame.</summary>
		static string Click(string target)
		{
			// The target must have the form Script.Method. Any other number of dots leaves script
			// null, so the null-conditional makes method null and the error is returned.
			string[] parts = target.Split('.');
			MonoBehaviour script = parts.Length == 2 ? Engine.FindScript(parts[0]) : null;
			MethodInfo method = script?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
			if (method == null) return "no button for " + target + " in this scene";
			// Each parameter gets its type's default: zero or false for value types, null for the
			// rest.
			object[] args = Array.ConvertAll(method.GetParameters(), p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
			Engine.Frame(() => Engine.Call(script, method.Name, args));
			return null;
		}

		static string Tap(Vector3 point)
		{
			Engine.Press(point);
			Engine.Frame();
			Engine.Release();
			return null;
		}

		static string Drag(GameObject go, Vector3 to)
		{
			Vector3 from = ScreenPoint(go);
			Engine.Press(from);
			Engine.Frame();
			for (int i = 1; i <= DragFrames; i++)
			{
				// The fraction runs from 0.1 to 1.0, so the last move lands exactly on the target;
				// from x 0 to x 100, the moves go to 10, 20 and so on up to 100.
				Engine.MovePointer(Vector3.Lerp(from, to, i / (float)DragFrames));
				Engine.Frame();
			}
			Engine.Release();
			Engine.Frame();
			return null;
		}
	}
}
