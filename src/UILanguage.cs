/*
 * Picks the share texts for the device language at Awake and stores them in three static strings
 * that SocialNetworkController reads. Because they are static, they stay set in later scenes.
 */
using UnityEngine;

public class UILanguage : MonoBehaviour {

	public static string nameFacebook, captionFacebook, descriptionFacebook;

	void Awake(){
		// Compares enum names. Any language other than Portuguese gets the English texts.
		string language = Application.systemLanguage.ToString ();

		// Only an exact match counts, since CompareTo returns 0 only for equal strings.
		if (language.CompareTo ("Portuguese") == 0) {

			Debug.Log(language);
			portugueseLanguage ();
		}
		else {
			englishLanguage ();
		}
	}


	/// <summary>
	/// Each language method sets all three strings, so no mix of languages is left behind.
	/// </summary>
	void portugueseLanguage(){


		nameFacebook = "Estou jogando Bird VS Alien, minha pontuação: ";
    
		descriptionFacebook = "Ajude o pássaro fugir dos Aliens que o perseguem em discos voadores, um deles está puxando com um imã constantemente e tem que tocar na tela bem rápido para se afastar dele, enquanto isso outras naves se aproximam e só é possível fugir deslizando o dedo na tela. Divirta-se tentando fazer a maior pontuação possível!";
    
		captionFacebook =  "Desenvolvido por Melbevan Games"; 
    
	}
	void englishLanguage(){
		nameFacebook = "I'm playing Bird VS Alien, my score: ";
    
		descriptionFacebook = "Help the bird escape the Aliens who persecute you in flying saucers, one is pulling with a magnet constantly and have to touch the screen very fast away from him, meanwhile other ships approaching and you can only escape by sliding your finger across the screen . Have fun trying to get the highest score possible!";
    
		captionFacebook = "Developed by Melbevan Games"; 

	}

}
