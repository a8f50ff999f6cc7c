// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): banners only log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
    public class BannerView
    {
        readonly string id;
        public BannerView(string adUnitId, AdSize size, AdPosition position) { id = adUnitId; }
        /// <summary>
        /// The real plug-in requests an ad and displays the banner here.
        /// </summary>
        public void LoadAd(AdRequest request) => Debug.Log("Ad banner " + id + " shown");
        public void Hide() => Debug.Log("Ad banner " + id + " hidden");
        public void Destroy() => Debug.Log("Ad banner " + id + " destroyed");
    }
}
