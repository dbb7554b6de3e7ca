namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The banner's size: the standard banner, or a smart banner as wide as the screen.
    /// </summary>
    public enum AdSize
    {
        Banner = 0,
        SmartBanner = 1,
    }
}
