// Stand-in for Google Mobile Ads: there is no ad network; a banner keeps its unit id and
// position, counts its requests and shows whether it is on screen; the banners not yet
// destroyed are counted.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }
    public class AdSize { public static readonly AdSize Banner = new AdSize(); }
    public class InterstitialAd { }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public class BannerView
    {
        public readonly string adUnitId;
        public readonly AdPosition position;
        public int requests;
        public bool shown;
        /// <summary>How many banners are made and not yet destroyed.</summary>
        public static int live;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
            live++;
        }

        public void LoadAd(AdRequest request) => requests++;
        public void Show() { shown = true; Engine.Show("banner shown at " + position); }
        public void Hide() { shown = false; Engine.Show("banner hidden"); }
        public void Destroy() { shown = false; live--; }
    }
}
