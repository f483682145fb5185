/*
 * Takes a screenshot when the scene starts and, from the share button, sends it to Android's share
 * targets together with the title and store text. It does this through a send intent built over
 * the Java bridge; if the file is missing, the text goes out alone.
 */
using UnityEngine;
using System;

public class ShareApp : MonoBehaviour
{
    string subject = string.Empty;
    string title = "Bird VS Alien";
    string message = "https://play.google.com/store/apps/details?id=com.talverixgames.birdvsalien";
   

    void Start()
    {
        // On mobile, Unity writes the screenshot under persistentDataPath, which is where
        // buttonShareGame looks for it.
        Application.CaptureScreenshot("birdvsalien.png");
    }
   
    public void buttonShareGame()
    {      
        ShareImage(Application.persistentDataPath + "/birdvsalien.png", subject, title, message);
    }
    public static void ShareImage(string imageFileName, string subject, string title, string message)
    {

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Each Intent setter returns the intent itself, hence the AndroidJavaObject type argument.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), title);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), message);

        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", imageFileName);
        // fromFile turns the path into the Uri that the stream extra expects.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);
        bool fileExist = fileObject.Call<bool>("exists");
        Debug.Log("File exist : " + fileExist);
        if (fileExist)
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

        // startActivity needs an Activity, so the intent goes through Unity's current activity.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        // Start the activity with the Intent you built.
        currentActivity.Call("startActivity", intentObject);
    }

}
