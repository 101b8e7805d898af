/*
 * Callback type taking a TurnBasedMatch plus a shouldAutoLaunch flag, returning nothing.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
