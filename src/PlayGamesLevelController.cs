/*
 * This button handler shows the leaderboard only when the local user is signed in.
 */
using UnityEngine;


public class PlayGamesLevelController : MonoBehaviour {
    public void buttonPlacar()
    {
        if (Social.localUser.authenticated == true) 
        {
             Social.ShowLeaderboardUI();
        }         
    }
}
