/*
 * Sets up Google Play Games as the Social platform in Awake, then signs the local user in from
 * Start. The leaderboard button does nothing until that sign-in succeeds, and Awake running before
 * Start keeps this order.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class PlayGamesLogin : MonoBehaviour{
   

	void Awake ()
    {
		// Create client configuration
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration
            .Builder()
            .RequireGooglePlus()
            .Build();
		
        PlayGamesPlatform.InitializeInstance(config);
        // recommended for debugging:
		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
	}
    void Start()
    {
         // The result is ignored here; callers test authenticated instead.
         Social.localUser.Authenticate((bool success) => {

         
        });
    }

	public void buttonPlacar () 
    {
            if (Social.localUser.authenticated == true)
            {
                Social.ShowLeaderboardUI();
            }  
        
	}


}
