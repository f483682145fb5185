using UnityEngine;

 
public class UIControllerMenu : MonoBehaviour
{
   
   // Update is called once per frame
    void Update()
    {

        // Escape is the Android back key. On the menu it quits the app.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }


    }

    //Metodo para chamar Recordes
    public void buttonRecords()
    {
        // When not signed in, the button does nothing.
        if (Social.localUser.authenticated == true)
        {
            Social.ShowLeaderboardUI();
        }
    }
    
}
