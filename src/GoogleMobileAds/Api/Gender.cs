/*
 * Enum of gender values, declared in the GoogleMobileAds.Api namespace.
 */
namespace GoogleMobileAds.Api
{
#pragma warning disable 1591

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

#pragma warning restore 1591
}
