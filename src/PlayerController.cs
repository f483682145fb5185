/*
 * Drives the bird and ends the run. It keeps the bird inside a band and pulls it toward the object
 * tagged magnetic after a short delay. A tap hops it right, and a drag shifts it by the offset
 * from the touch start. A coroutine adds one point per second. Hitting a saucer or the magnet ends
 * the run: the static birdLive flag tells those objects to retag, input and counting stop, and the
 * score is shown, stored and reported.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections;
using UnityEngine.SceneManagement; //Importando lib para troca de telas


public class PlayerController : MonoBehaviour {

    public Vector2 startPos;
    public Vector2 direction;
    public bool directionChosen;
	public float velocidadeAtracaoMagnetica;
    public Image panelGameOver;//Variavel para exercer a alfa de colisão do Alien
    public Text textoPoints;
    public GameObject audio, ima;
    /// <summary>
    /// grantTouch gates both touch moves and grantCounter keeps the score loop running; both become
    /// false on death.
    /// </summary>
    private bool grantTouch,grantCounter;
    private int cont;
    public Text yourScore, bestScore, scoreGame;
    public AudioClip tap, gameover;
    /// <summary>
    /// This field is static, so it outlives scene loads, and the saucers and magnet read it every
    /// physics step.
    /// </summary>
    public static bool birdLive;
    private bool ativarIma;
    /// <summary>
    /// Best score read from PlayerPrefs, which is raised in memory to the current score at death
    /// for display.
    /// </summary>
    private int record;
    // Use this for initialization
    void Start () 
	{
        
        record = PlayerPrefs.GetInt("bestscore");
        ativarIma = false;
        // This must be reset here, because as a static it is still false after tryAgain reloads
        // the scene.
        birdLive = true;
        grantTouch = true;
        grantCounter = true;
        StartCoroutine(contadorPontos());
        StartCoroutine(ativarAtracaoMagnetica());
     }

    IEnumerator contadorPontos()
    {
        // Dying at 3.5 s leaves cont at 3: three waits complete and the fourth breaks.
        for (cont = 0; grantCounter; )
        {
            
            yield return new WaitForSeconds(1);
            // The bird may have died during the wait: the score stays as it was reported.
            if (!grantCounter) break;
            cont++;
            textoPoints.text = "" + cont;
        }
           		
    }
    /// <summary>
    /// Keeps the magnet pull off for the first 0.5 s of a run.
    /// </summary>
    IEnumerator ativarAtracaoMagnetica()
    {
        int cont;
        for (cont = 0; cont < 1; cont++)
        {

            yield return new WaitForSeconds(0.5f);
        }
        ativarIma = true;

    }
	void FixedUpdate () {

	    // Above 6 the bird snaps to 5.5 and below -3 to -2.5, so after a clamp it sits a little
	    // inside each edge.
	    if(transform.position.y > 6f) 
	    {
	        transform.position = new Vector2(transform.position.x, 5.5f);
	    }
	    if(transform.position.y < -3f) 
	    {
	        transform.position = new Vector2(transform.position.x, -2.5f);
	    }

	    // Only the left edge is bounded in x; past -19.7 the bird returns to -18.
	    if(transform.position.x < -19.7f) 
        {
	        transform.position = new Vector2(-18f, transform.position.y);
	    }

        // This relies on a LoadBannerLevel in the scene having created the static banner in its
        // Start.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
           LoadBannerLevel.hideBannerAdmob();
           SceneManager.LoadScene("Menu");
        }

       if(GameObject.FindGameObjectWithTag("magnetic")!=null && ativarIma==true)
       {

		   // Lerp covers a fixed fraction of the remaining gap each step. With 0.1, a bird 5 units
		   // away moves 0.5, then 0.45. A value of zero, set at death, stops the pull.
		   transform.position = Vector3.Lerp(transform.position,GameObject.FindGameObjectWithTag("magnetic").transform.position,velocidadeAtracaoMagnetica); 
       }
        

        //Codigo para realizar a troca de direcao do passaro, em fuga
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            switch (touch.phase)
            {
                case TouchPhase.Began:
                   
                   startPos = touch.position;
                    directionChosen = false;
                    fugirDoIma();                            
                    break;

                case TouchPhase.Moved:                  
                    // The offset is measured from where the touch began, not from the last frame.
                    // Holding a 300-pixel drag therefore moves 0.2 units on each step that reports
                    // Moved.
                    direction = touch.position - startPos;
					desviarInimigos(direction);
                    break;

                case TouchPhase.Ended:
                    break;

                case TouchPhase.Canceled:
                    directionChosen = true;
                    break;
            }
    
        }
        //Codigo para realizar a troca de direcao do passaro, em fuga
	
	}
    void fugirDoIma()
    {
        if (grantTouch)
        {
 
             GetComponent<AudioSource>().clip = tap;
             GetComponent<AudioSource>().Play();
            transform.Translate(1.5f, 0f, 0f);
        }
    }

	void desviarInimigos(Vector2 deslocamento)
	{

        if (grantTouch) 
        {
          transform.Translate(deslocamento.x / 1500f, deslocamento.y / 1500f, 0f);
        }
		
	} 
	//Reinicia a fase após Game Over
    public void tryAgain() 
	{
        LoadBannerLevel.hideBannerAdmob();
	    SceneManager.LoadScene(SceneManager.GetActiveScene().name);//Muda a tela de Level para a tela selecionada
	}
    // Condições para quando ocorrer colisão com os objetos
    void OnCollisionEnter2D(Collision2D coll)
    {
        
        if (coll.gameObject.CompareTag("discoEasy")) 
        {   
            // Set first so that saucers and the magnet retag to "null" on their next step, and
            // further contact no longer matches these tags.
            birdLive =false;           
            LoadBannerLevel.showBannerAdmob();
            GetComponent<AudioSource>().clip = gameover;
            GetComponent<AudioSource>().Play();
            audio.GetComponent<AudioSource>().Stop();
            ima.GetComponent<AudioSource>().Stop();
            // With grantCounter false, the score loop exits after its current wait without adding
            // a point.
            grantCounter = false;
            grantTouch = false;
			velocidadeAtracaoMagnetica = 0;
            panelGameOver.gameObject.SetActive(true);            
            GetComponent<Rigidbody2D>().gravityScale = 5;
            // defineRecord must run before bestScore is set: with record 12 and cont 15, the panel
            // shows 15.
            defineRecord();
            ScoreDataBase.setScore(cont); //data base, banco de dados de pontuaçã                     
            yourScore.text = ""+cont;
            bestScore.text = ""+record;

            Social.ReportScore(cont, GPGSIds.leaderboard_record, (bool success) => {
               
            });
            scoreGame.gameObject.SetActive(false);

        }
        if (coll.gameObject .CompareTag("discoHard"))
        {
            birdLive =false;                      
            LoadBannerLevel.showBannerAdmob();
            GetComponent<AudioSource>().clip = gameover;
            GetComponent<AudioSource>().Play();
            audio.GetComponent<AudioSource>().Stop();
            ima.GetComponent<AudioSource>().Stop();
            grantCounter = false;
			velocidadeAtracaoMagnetica = 0;
            grantTouch= false;
            panelGameOver.gameObject.SetActive(true);
            GetComponent<Rigidbody2D>().gravityScale = 5;
            defineRecord();
            ScoreDataBase.setScore(cont);
            yourScore.text = "" + cont;
            bestScore.text = "" + record;

            scoreGame.gameObject.SetActive(false);

            Social.ReportScore(cont, GPGSIds.leaderboard_record, (bool success) => {
               
            });
      

        }
        if (coll.gameObject.CompareTag("magnetic"))
        {
            birdLive =false;                      
            LoadBannerLevel.showBannerAdmob();
            GetComponent<AudioSource>().clip = gameover;
            GetComponent<AudioSource>().Play();
            audio.GetComponent<AudioSource>().Stop();
            ima.GetComponent<AudioSource>().Stop();
            grantCounter = false;
			velocidadeAtracaoMagnetica = 0;
            grantTouch = false;
            panelGameOver.gameObject.SetActive(true);
            GetComponent<Rigidbody2D>().gravityScale = 5;
            defineRecord();
            ScoreDataBase.setScore(cont);
            yourScore.text = "" + cont;
            bestScore.text = "" + record;

            scoreGame.gameObject.SetActive(false);

            Social.ReportScore(cont, GPGSIds.leaderboard_record, (bool success) => {
              
            });


        }

        

    }
    /// <summary>
    /// Keeps the larger of cont and record in record; a tie leaves it unchanged.
    /// </summary>
    void defineRecord()
    {
        if (cont > record)
        {
            record = cont;
        }
    }

     
}//class controller
