/*
 * Locks the screen to landscape and runs a one-second timer that loads the Menu scene, unless the
 * skip button loads it first.
 */
using UnityEngine;
using System.Collections;

public class CuteScene1TimeController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.Landscape;
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		StartCoroutine (contador());
	}

	IEnumerator contador(){

		for (int counter = 0; counter < 12; counter ++) {

			// Eleven one-second waits come before this point, so Menu loads about 11 seconds after
			// Start.
			if(counter ==11){
				Application.LoadLevel ("Menu");
				StopCoroutine("contador");
			}
			yield return new WaitForSeconds(1);
		}
	}

	public void buttonSkip(){
		Application.LoadLevel ("Menu");
		StopCoroutine ("contador");
	}
}
