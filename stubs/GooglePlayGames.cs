// A plain stand-in for the Play Games plug-in and its service, not the service: sign-in always
// succeeds, and saved games are files in saves/.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static PlayGamesPlatform Instance;
		public static bool DebugLogEnabled;

		public SavedGameClient SavedGame = new ();
		Dictionary<string, long> scores = new ();
		Dictionary<string, double> achievements = new ();

		public static void InitializeInstance (PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform ();

		public static void Activate () => Social.Active = Instance;

		public ILocalUser localUser => this;

		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			callback (true);
		}

		// The best score on each board stands.
		public void ReportScore (long score, string board, Action<bool> callback)
		{
			scores[board] = Math.Max (score, scores.GetValueOrDefault (board, score));
			callback (true);
		}

		public void ShowLeaderboardUI (string board) => Console.WriteLine ("Leaderboard " + board + ": " + scores.GetValueOrDefault (board));

		public void ReportProgress (string achievement, double progress, Action<bool> callback)
		{
			achievements[achievement] = progress;
			callback (true);
		}

		public void ShowAchievementsUI ()
		{
			foreach (KeyValuePair<string, double> achievement in achievements) {
				Console.WriteLine ("Achievement " + achievement.Key + ": " + achievement.Value + "%");
			}
		}
	}
}

namespace GooglePlayGames.BasicApi {

	public enum DataSource { ReadCacheOrNetwork }

	public class PlayGamesClientConfiguration {
		public class Builder {
			public Builder EnableSavedGames () => this;

			public PlayGamesClientConfiguration Build () => new PlayGamesClientConfiguration ();
		}
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {

	public enum ConflictResolutionStrategy { UseLongestPlaytime }

	public enum SavedGameRequestStatus { Success }

	public interface ISavedGameMetadata {
		string Filename { get; }
	}

	public class SavedGameMetadataUpdate {
		public class Builder {
			public Builder WithUpdatedDescription (string description) => this;

			public SavedGameMetadataUpdate Build () => new SavedGameMetadataUpdate ();
		}
	}

	public class SavedGameClient {
		const string folder = "saves";

		class Metadata : ISavedGameMetadata {
			public string Filename { get; set; }
		}

		/// <summary>
		/// The source and strategy are ignored and the open succeeds at once, whereas the service
		/// can also report failures such as timeouts.
		/// </summary>
		public void OpenWithAutomaticConflictResolution (string filename, DataSource source, ConflictResolutionStrategy resolution, Action<SavedGameRequestStatus, ISavedGameMetadata> callback) => callback (SavedGameRequestStatus.Success, new Metadata { Filename = filename });

		public void CommitUpdate (ISavedGameMetadata metadata, SavedGameMetadataUpdate update, byte[] data, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			Directory.CreateDirectory (folder);
			// The update is ignored, so no description is stored, unlike the service, which keeps
			// it in the saved game's metadata.
			File.WriteAllBytes (Path.Combine (folder, metadata.Filename), data);
			callback (SavedGameRequestStatus.Success, metadata);
		}

		// Empty when nothing was saved yet.
		public void ReadBinaryData (ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> callback)
		{
			string path = Path.Combine (folder, metadata.Filename);
			callback (SavedGameRequestStatus.Success, File.Exists (path) ? File.ReadAllBytes (path) : new byte[0]);
		}
	}
}
