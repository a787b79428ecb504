// Plain stand-in for the mobile ad service's plug-in: only the type that the banner interface names.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
