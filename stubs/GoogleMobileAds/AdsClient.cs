// Stand-in for the phone's ad SDK, which can't run here: it serves a blank ad to every load at once
// and logs what a real SDK would show.
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using UnityEngine;

    internal class AdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private string adUnitId;
        private bool loaded;

        public AdsClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Debug.Log("banner " + adUnitId + " created: " + adSize + " at the " + position);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Debug.Log("interstitial " + adUnitId + " created");
        }

        /// <summary>
        /// The request is ignored and a load never fails here, whereas the real SDK sends the
        /// request and can report AdFailedToLoad.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            Debug.Log("banner " + adUnitId + " shown");
        }

        public void HideBannerView()
        {
            Debug.Log("banner " + adUnitId + " hidden");
        }

        public void DestroyBannerView()
        {
            Debug.Log("banner " + adUnitId + " destroyed");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Debug.Log("interstitial " + adUnitId + " shown");
            listener.FireAdOpened();
        }

        public void DestroyInterstitial()
        {
            Debug.Log("interstitial " + adUnitId + " destroyed");
        }
    }
}
