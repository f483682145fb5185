// Stand-in for the Google Play Games plug-in, a sign-in service: Activate makes a platform whose
// local player is signed out until Authenticate signs them in at once.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder RequireGooglePlus() => this;
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        public static bool DebugLogEnabled;

        /// <summary>There is no server to configure.</summary>
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) { }

        public static void Activate() => Social.Active = new PlayGamesPlatform();
    }
}
