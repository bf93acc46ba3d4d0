/*
 * Native ad kinds; a custom template is the only one declared.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
