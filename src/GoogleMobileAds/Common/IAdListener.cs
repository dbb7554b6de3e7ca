/*
 * Declares callbacks reporting an ad's lifecycle: loaded, failed with a message, opened, closing,
 * closed, left the application.
 */
namespace GoogleMobileAds.Common
{
    using System;

    internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(String message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
