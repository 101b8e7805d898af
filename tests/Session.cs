using System.IO;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Plays the game through the example from scene 0 and keeps what it printed.</summary>
	sealed class Session
	{
		readonly StringWriter output = new StringWriter();
		readonly Host host;

		public Session(params string[] commands)
		{
			host = new Host(output);
			Do(commands);
		}

		/// <summary>Runs the commands and returns what they printed.</summary>
		public string Do(params string[] commands)
		{
			int start = output.GetStringBuilder().Length;
			foreach (string command in commands) host.Execute(command);
			return output.ToString().Substring(start);
		}

		/// <summary>From scene 0 through the menus into the crop's garden, seeding on or off.</summary>
		public static Session Garden(string crop, bool seeding)
		{
			return new Session("wait 2.1", "click MainMenuGUI.WaitForSound", "click InGameGUI.On" + crop + "Click", "wait 1",
				seeding ? "click SelectionUI.OnButtonSeeding" : "click SelectionUI.OnFruitCollection");
		}

		public static bool Shown(string name) { return Find(name).activeInHierarchy; }

		public string Output { get { return output.ToString(); } }

		public static GameObject Find(string name) { return Engine.Find(name, false); }
	}
}
