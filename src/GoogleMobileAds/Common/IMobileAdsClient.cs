namespace GoogleMobileAds.Common
{
    // Interface for the internal interactions with Google Mobile Ads in Unity.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the app id, unlike CreateInterstitialAd, which takes an ad unit id.
        /// </summary>
        void Initialize(string appId);
    }
}
