/*
 * Screen positions and gender values for the Google Mobile Ads API.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
