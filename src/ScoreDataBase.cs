/*
 * Keeps the highest score passed to setScore under the PlayerPrefs key bestscore, saving only when
 * a record is first set or beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreDataBase : MonoBehaviour
{
    public static void setScore(int score)
    {
        if (PlayerPrefs.HasKey("bestscore"))
        {
            // Strictly greater: with 10 stored, a score of 10 writes nothing.
            if (score > PlayerPrefs.GetInt("bestscore"))
            {
                PlayerPrefs.SetInt("bestscore", score);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // The first score is stored whatever its value, even zero or negative.
            PlayerPrefs.SetInt("bestscore", score);
            PlayerPrefs.Save();
        }
    }
}
