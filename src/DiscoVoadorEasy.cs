/*
 * Slides a saucer left each physics step from a random whole-number height. It recycles itself at
 * the Easy trigger and retags itself once the bird dies, so its hits stop counting.
 */
using UnityEngine;

public class DiscoVoadorEasy : MonoBehaviour {
    int y;
    Vector2 posicaoInicial, vetorAlterarPosY;
     
	// Use this for initialization
	void Start () {
        // Truncation toward zero gives heights from -3 to 5; for example, -0.9 and 0.9 both become
        // 0.
        y = (int)Random.RandomRange(-3.4f, 5.4f);
        vetorAlterarPosY = new Vector2(transform.position.x, y);
        transform.position = vetorAlterarPosY;
        posicaoInicial = new Vector2(transform.position.x, transform.position.y);
	
	}
	
	void FixedUpdate () {
        if (PlayerController.birdLive == false) 
        {
            gameObject.tag = "null";
        }
        transform.Translate(-0.09f, 0f, 0f);//fixo
		
	}
     void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.CompareTag("instanciaDestroiEasy")) 
        {
            Instantiate(gameObject, posicaoInicial, transform.rotation);
             Destroy(gameObject);
            
        }                
    }
}
