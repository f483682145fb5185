/*
 * Retags the magnet "null" once the bird dies, which ends its pull and lethality.
 */
using UnityEngine;

public class MagneticController : MonoBehaviour {

	void FixedUpdate () {
        if (PlayerController.birdLive == false)
        {
            gameObject.tag = "null";
        }
		
	}
}
