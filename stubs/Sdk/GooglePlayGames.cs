// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): it
// takes its configuration; Social's local user stands in for the signed-in player; its saved
// games keep their bytes in files of a local folder (SAVEDGAMES_PATH, default savedgames in the
// working folder); the leaderboard and achievement views only log.
using System;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }

    public class PlayGamesClientConfiguration
    {
        public bool SavedGames { get; private set; }
        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration { SavedGames = savedGames };
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }
    public enum SavedGameRequestStatus { Success = 1, TimeoutError = -1, InternalError = -2, AuthenticationError = -3, BadInputError = -4 }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        public class Builder
        {
            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate();
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
    }

    /// <summary>One file a saved game; a saved game never written reads as no bytes.</summary>
    class LocalSavedGames : ISavedGameClient
    {
        class Metadata : ISavedGameMetadata
        {
            public string Filename { get; set; }
        }

        static string Folder => Environment.GetEnvironmentVariable("SAVEDGAMES_PATH") ?? "savedgames";

        /// <summary>
        /// Always succeeds and ignores the data source and conflict strategy, whereas the real
        /// client opens the snapshot through Play Games services and can report errors such as an
        /// authentication failure.
        /// </summary>
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            => callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename });

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            string file = Path.Combine(Folder, metadata.Filename);
            completedCallback(SavedGameRequestStatus.Success, File.Exists(file) ? File.ReadAllBytes(file) : new byte[0]);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(Path.Combine(Folder, metadata.Filename), updatedBinaryData);
            Debug.Log("Saved game " + metadata.Filename + ": " + updatedBinaryData.Length + " bytes written");
            callback(SavedGameRequestStatus.Success, metadata);
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static BasicApi.PlayGamesClientConfiguration Configuration { get; private set; }
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public BasicApi.SavedGame.ISavedGameClient SavedGame { get; } = new BasicApi.SavedGame.LocalSavedGames();
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => Configuration = configuration;
        /// <summary>
        /// Only logs here, whereas the real Activate makes this platform Social.Active.
        /// </summary>
        public static void Activate() { if (DebugLogEnabled) Debug.Log("PlayGamesPlatform activated"); }
        public void ShowLeaderboardUI(string leaderboardId) => Debug.Log("Google Play Games: leaderboard " + leaderboardId + " shown");
        public void ShowAchievementsUI() => Debug.Log("Google Play Games: achievements shown");
    }
}
