namespace GoogleMobileAds.Api
{
    /// <summary>
    /// What is asked of the ad server with each load; built by its Builder.
    /// </summary>
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
