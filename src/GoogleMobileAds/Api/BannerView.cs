/*
 * Wraps a banner ad around an AdsClient: the constructor makes the client with this view as its
 * listener and has it create the banner, and LoadAd, Show, Hide and Destroy pass straight to that
 * client. The client answers through the explicit IAdListener methods. Each raises the matching
 * public event with this view as sender and skips events nobody subscribed to; a failure's message
 * is wrapped in AdFailedToLoadEventArgs.
 */
namespace GoogleMobileAds.Api
{
    using System;
    using GoogleMobileAds.Common;

    /// <summary>
    /// A banner ad: each call goes to its client, and the client's events come back as its own.
    /// </summary>
    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            // The listener is set before creation, so events the client fires from inside
            // CreateBannerView or LoadAd reach any handlers already attached.
            client = new AdsClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }

        void IAdListener.FireAdLoaded()
        {
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        void IAdListener.FireAdFailedToLoad(String message)
        {
            AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened()
        {
            AdOpened?.Invoke(this, EventArgs.Empty);
        }

        void IAdListener.FireAdClosing()
        {
            AdClosing?.Invoke(this, EventArgs.Empty);
        }

        void IAdListener.FireAdClosed()
        {
            AdClosed?.Invoke(this, EventArgs.Empty);
        }

        void IAdListener.FireAdLeftApplication()
        {
            AdLeftApplication?.Invoke(this, EventArgs.Empty);
        }
    }
}
