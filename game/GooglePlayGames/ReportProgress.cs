/*
 * Internal callback type taking a string id, a double progress and an Action<bool> callback.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
