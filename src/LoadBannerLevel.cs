using UnityEngine;
using GoogleMobileAds.Api;


public class LoadBannerLevel : MonoBehaviour {

    /// <summary>
    /// Static so PlayerController can show or hide the banner without a reference.
    /// </summary>
    private static InterstitialAd interstitial;
    private static AdRequest request;
    private static BannerView bannerView;
    void Start()
    {
        string adUnitId= "YOUR_ADMOB_BANNER_AD_UNIT_ID";
             
        // Create a 320x50 banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);  
        
        // Create an empty ad request.
        request = new AdRequest.Builder().Build();
        
       
    }
    /// <summary>
    /// Start must have run first, or bannerView is still null. Each call requests a fresh ad.
    /// </summary>
    public static void showBannerAdmob()
    {

        bannerView.LoadAd(request);
        bannerView.Show();
    }
    public static void hideBannerAdmob()
    {

        bannerView.Hide();
    }
    /// <summary>
    /// Releases this level's banner when the scene goes, as Start makes a new one each time.
    /// </summary>
    void OnDestroy()
    {
        bannerView.Destroy();
    }
}
