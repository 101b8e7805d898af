// Stand-in for the Google Play Games plug-in: the sign-in service is not reached. Nobody is signed
// in on this machine; a score report and the leaderboard print what they were given.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public sealed class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instance;

		public static bool DebugLogEnabled;

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }

		/// <summary>Makes the platform Social.Active.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (instance == null) instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			Engine.Print("Play Games: sign-in failed, nobody is signed in");
			callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Engine.Print("Play Games: score " + score + " for " + board + " not sent, nobody is signed in");
			callback(false);
		}

		public void ShowLeaderboardUI(string leaderboardId) { Engine.Print("Play Games: leaderboard " + leaderboardId + " shown"); }
	}
}

namespace GooglePlayGames.BasicApi
{
	public sealed class PlayGamesClientConfiguration
	{
		public sealed class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}

	public interface OnStateLoadedListener
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public sealed class Invitation
	{
	}

	public sealed class TurnBasedMatch
	{
	}
}
