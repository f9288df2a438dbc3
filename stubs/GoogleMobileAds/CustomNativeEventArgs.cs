// Stand-in for GoogleMobileAds.Api.CustomNativeEventArgs (Google Mobile Ads, not here): the payload
// type of a native-ad event that src/GoogleMobileAds/Common declares; never raised here.
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
