/*
 * Slides a faster saucer left each physics step from a random whole-number height. It recycles
 * itself at the Hard trigger and retags itself once the bird dies, so its hits stop counting.
 */
using UnityEngine;

public class DiscoVoadorHard : MonoBehaviour {
    int y;
    Vector2 posicaoInicial, vetorAlterarPosY;
     
	// Use this for initialization
	void Start () {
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
        transform.Translate(-0.2f, 0f, 0f);//fixo
		
	}
     void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.CompareTag("instanciaDestroiHard")) 
        {
            // The clone runs Start again, so it keeps the starting x but rolls a new height.
            Instantiate(gameObject, posicaoInicial, transform.rotation);
             Destroy(gameObject);
        }                
    }
}
