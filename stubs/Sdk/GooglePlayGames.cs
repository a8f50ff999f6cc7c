// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): it
// only takes its configuration; Social's local user stands in for the signed-in player.
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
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

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static BasicApi.PlayGamesClientConfiguration Configuration { get; private set; }
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => Configuration = configuration;
        public static void Activate() { if (DebugLogEnabled) Debug.Log("PlayGamesPlatform activated"); }
    }
}
