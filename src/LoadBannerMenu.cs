using UnityEngine;
using UnityEngine.SceneManagement;//Lib para exercer a troca de telas.
using GoogleMobileAds.Api;
using UnityEngine.UI;

/// <summary>
/// Menu banner, plus a random loading picture when the level starts.
/// </summary>
public class LoadBannerMenu : MonoBehaviour {

    private InterstitialAd interstitial;
    private AdRequest request;
    private BannerView bannerView;
    public Image loading, alien, bird;
    void Awake()
    {
        string adUnitId= "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        
        // Created in Awake so it exists before Start loads it.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);             
        // Create an empty ad request.
        request = new AdRequest.Builder().Build();        
    }
    void Start() {

        bannerView.LoadAd(request);
        bannerView.Show(); 
    }
    public void LoadLevel()
    {
        // Hidden first so the menu banner does not stay over the level.
        bannerView.Hide();
        // The int overload excludes the max, so x is 0 to 2. Values 1 and 2 both show the bird, so
        // it appears two times in three.
        int x = Random.Range(0, 3);//randomiza a imagem de loading
        
        loading.gameObject.SetActive(true);
        if (x == 0)
        {
           alien.gameObject.SetActive(true); 
        }

        if (x == 1)
        {
            bird.gameObject.SetActive(true);
        }

        if (x == 2)
        {
             bird.gameObject.SetActive(true);
        }
        SceneManager.LoadScene("Level1");//Muda a tela de Inicio para a tela selecionada
    }
    // Each visit to the menu makes a new banner in Awake, so this one is released with the scene.
    void OnDestroy()
    {
        bannerView.Destroy();
    }

}
