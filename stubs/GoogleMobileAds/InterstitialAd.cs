// Stand-in for GoogleMobileAds.Api.InterstitialAd (Google Mobile Ads, not here): no ad is fetched or
// shown. LoadAd "loads" at once and raises OnAdLoaded; Show uses up the loaded ad.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;

        // The ad unit id names an AdMob account's ad; it goes nowhere here.
        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
        }
    }
}
