// Plain stand-in for the mobile ad service's plug-in: a request carries nothing, no network is used.
namespace GoogleMobileAds.Api
{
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
