using UnityEngine;
using UnityEngine.UI;

public class ScoreDataBase : MonoBehaviour
{
    public static void setScore(int bestscore)
    {
        // With no stored key, any first score becomes the best, even zero or negative.
        if (PlayerPrefs.HasKey("bestscore"))
        {
            // Equal scores leave the stored best unchanged.
            if (bestscore > PlayerPrefs.GetInt("bestscore"))
            {
                PlayerPrefs.SetInt("bestscore", bestscore);
                PlayerPrefs.Save();
            }
        }
        else
        {
            PlayerPrefs.SetInt("bestscore", bestscore);
            PlayerPrefs.Save();
        }
    }
}
