/*
 * Shared types for saved-game calls: a conflict callback, strategy and data-source enums, metadata
 * and resolver interfaces, and two status enums. ConflictCallback passes an IConflictResolver
 * together with the metadata and bytes of an original and an unmerged version. In both status
 * enums, errors are negative and other outcomes positive.
 */
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);

	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime = 0,
		UseOriginal = 1,
		UseUnmerged = 2,
	}

	public enum DataSource
	{
		ReadCacheOrNetwork = 0,
		ReadNetworkOnly = 1,
	}

	public interface IConflictResolver
	{
		void ChooseMetadata(ISavedGameMetadata chosenMetadata);
	}

	public interface ISavedGameMetadata
	{
		bool IsOpen { get; }

		string Filename { get; }

		string Description { get; }

		string CoverImageURL { get; }

		TimeSpan TotalTimePlayed { get; }

		DateTime LastModifiedTimestamp { get; }
	}

	/// <summary>
	/// The numbers -3 and -4 mean the same here as in SelectUIStatus, but timeout and internal
	/// error are swapped: -1 and -2 here, -2 and -1 there.
	/// </summary>
	public enum SavedGameRequestStatus
	{
		Success = 1,
		TimeoutError = -1,
		InternalError = -2,
		AuthenticationError = -3,
		BadInputError = -4,
	}

	public enum SelectUIStatus
	{
		SavedGameSelected = 1,
		UserClosedUI = 2,
		InternalError = -1,
		TimeoutError = -2,
		AuthenticationError = -3,
		BadInputError = -4,
	}
}
