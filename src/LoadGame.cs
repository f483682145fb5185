using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement; //Importando lib para troca de telas

public class LoadGame : MonoBehaviour
{        
    // Use this for initialization
    void Start()
    {
        StartCoroutine(contador());
    }
    /// <summary>
    /// The loop runs once, so the splash lasts one second before the cutscene.
    /// </summary>
    IEnumerator contador()
    {
        int cont;
        for (cont = 0; cont < 1; cont++)
        {          
            yield return new WaitForSeconds(1);
        }
           SceneManager.LoadScene("CutsceneBegin");           
    }
   
}//class LoadGame
