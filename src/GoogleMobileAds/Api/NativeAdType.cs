/*
 * Enum of native ad types; CustomTemplate is its only member.
 */
namespace GoogleMobileAds.Api
{
#pragma warning disable 1591
    public enum NativeAdType
    {
        CustomTemplate,
    }
#pragma warning restore 1591
}
