/*
 * Enum with a single member, CustomTemplate, whose value is therefore 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
