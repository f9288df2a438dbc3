/*
 * Shows full-screen ads from two SDKs, preferring Unity Ads and falling back to a Google Mobile
 * Ads interstitial. Start publishes the component through the static instancja, stamps the show
 * time and requests the first interstitial. Each Request method replaces the shared interstitial
 * and clears adReady, and its load handler sets the flag again. Each show method stamps
 * czasWyswietleniaReklamy, shows a Unity Ads placement if one is ready, and otherwise shows the
 * interstitial and at once requests the next. All variants share one interstitial field and one
 * readiness flag, so in the fallback path the most recent request decides what is shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using UnityEngine.Advertisements;

public class Reklamy : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run; being static, it
    /// lets the ad methods be reached without a reference to the object.
    /// </summary>
    public static Reklamy instancja;
    /// <summary>
    /// Set false when a Request method starts a load and true when a load handler fires; every
    /// variant shares it.
    /// </summary>
    private bool adReady;
    public InterstitialAd interstitial;
    /// <summary>
    /// Time of the last show attempt, written even when neither SDK had an ad ready. Start stores
    /// DateTime.Now, while the show methods store DateTime.UtcNow.
    /// </summary>
    public DateTime czasWyswietleniaReklamy;


    // Start is called before the first frame update
    void Start()
    {
        instancja = this;
        czasWyswietleniaReklamy = DateTime.Now;
        // Starts loading early so the fallback interstitial can be ready by the first show call.
        RequestInterstitial();
    }

    public void RequestInterstitial()
    {

        // Cleared before loading so CzyMogeWyswietlicReklame does not report the replaced
        // interstitial as ready.
        adReady = false;

        string adUnitId = "YOUR_AD_UNIT_ID";

        // Each call builds a new interstitial and the field then refers only to it.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;


        AdRequest request = CreateAdRequest();
        interstitial.LoadAd(request);

    }

    //Returns an AdRequest with the settings which specify that the ad should be
    //tailored according to child-directed treatment.
    private AdRequest CreateAdRequest()
    {
        // The birthday is five years before the current UTC time, so a call made in year Y gives
        // birth year Y-5.
        return new AdRequest.Builder()
                .SetBirthday(DateTime.UtcNow.AddYears(-5))
                .TagForChildDirectedTreatment(true)
                .Build();
    }



    public bool CzyMogeWyswietlicReklame()
    {
        // True if either SDK can show something: Unity Ads reports ready, or a load handler has
        // set adReady.
        if (Advertisement.IsReady() || adReady)
        {
            return true;
        }
        return false;

    }


    private void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        adReady = true;
    }

    public void WyswietlReklame()
    {
        czasWyswietleniaReklamy = DateTime.UtcNow;



        // Unity Ads takes priority, the interstitial is used only when Unity Ads is not ready, and
        // nothing is shown if neither is ready.
        if (Advertisement.IsReady())
        {
            string placementId = string.Empty;
            var options = new ShowOptions { resultCallback = AdCallbackhandler };
            Advertisement.Show("video", options);

        }
        else if (adReady)
        {
            // Checks the SDK's own loaded state, since adReady only records that a load event
            // fired.
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }


            // Runs whether or not the show happened; it replaces the interstitial and leaves
            // adReady false until the new one loads.
            RequestInterstitial();
        }
    }




    /// <summary>
    /// Receives the Unity Ads outcome; no outcome, skip or failure included, changes any state
    /// here.
    /// </summary>
    private void AdCallbackhandler(ShowResult result)
    {

    }








    //Zwykla

    public void RequestInterstitial_Zwykla()
    {

        adReady = false;
        string adUnitId = "YOUR_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded_Zwykla;

        AdRequest request = CreateAdRequest_Zwykla();
        interstitial.LoadAd(request);

    }
    //Returns an AdRequest with the settings which specify that the ad should be
    //tailored according to child-directed treatment.
    private AdRequest CreateAdRequest_Zwykla()
    {
        // Matches CreateAdRequest except that the birthday is set 54 years after the current UTC
        // time.
        return new AdRequest.Builder()
                .SetBirthday(DateTime.UtcNow.AddYears(54))
                .TagForChildDirectedTreatment(true)
                .Build();
    }

    private void HandleInterstitialLoaded_Zwykla(object sender, EventArgs args)
    {
        adReady = true;
    }

    /// <summary>
    /// Same flow as WyswietlReklame, but uses the "Zwykla" placement and reloads through
    /// RequestInterstitial_Zwykla.
    /// </summary>
    public void WyswietlReklame_Zwykla()
    {
        czasWyswietleniaReklamy = DateTime.UtcNow;



        if (Advertisement.IsReady())
        {
            string placementId = string.Empty;
            var options = new ShowOptions { resultCallback = AdCallbackhandler_Zwykla };
            Advertisement.Show("Zwykla", options);

        }
        else if (adReady)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }


            RequestInterstitial_Zwykla();
        }
    }



    private void AdCallbackhandler_Zwykla(ShowResult result)
    {

    }


    //zaawansowany

    public void RequestInterstitial_Zaawnsowany()
    {

        adReady = false;
        string adUnitId = "YOUR_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded_Zaawnsowany;

        AdRequest request = CreateAdRequest_Zaawnsowany();
        interstitial.LoadAd(request);

    }
    //Returns an AdRequest with the settings which specify that the ad should be
    //tailored according to child-directed treatment.
    private AdRequest CreateAdRequest_Zaawnsowany()
    {
        // Matches CreateAdRequest except that the birthday is set 122 years after the current UTC
        // time.
        return new AdRequest.Builder()
                .SetBirthday(DateTime.UtcNow.AddYears(122))
                .TagForChildDirectedTreatment(true)
                .Build();
    }


    private void HandleInterstitialLoaded_Zaawnsowany(object sender, EventArgs args)
    {
        adReady = true;
    }

    /// <summary>
    /// Same flow as WyswietlReklame, but uses the "poziomie" placement and reloads through
    /// RequestInterstitial_Zaawnsowany.
    /// </summary>
    public void WyswietlReklame_Zaawansowany()
    {
        czasWyswietleniaReklamy = DateTime.UtcNow;



        if (Advertisement.IsReady())
        {
            string placementId = string.Empty;
            var options = new ShowOptions { resultCallback = AdCallbackhandler_Zaawansowany };
            Advertisement.Show("poziomie", options);

        }
        else if (adReady)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }


            RequestInterstitial_Zaawnsowany();
        }
    }



    private void AdCallbackhandler_Zaawansowany(ShowResult result)
    {

    }



    //Zaawansowany_kultowe_cechy



    public void RequestInterstitial_Zaawansowany_Kultowe_Cechy()
    {

        adReady = false;
        string adUnitId = "YOUR_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded_Zaawansowany_Kultowe_Cechy;

        // Builds its request with the Zwykla settings.
        AdRequest request = CreateAdRequest_Zwykla();
        interstitial.LoadAd(request);

    }

    private void HandleInterstitialLoaded_Zaawansowany_Kultowe_Cechy(object sender, EventArgs args)
    {
        adReady = true;
    }


    //lojalnosc

    public void RequestInterstitial_Lojalnosc()
    {

        adReady = false;
        string adUnitId = "YOUR_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded_Lojalnosc;

        AdRequest request = CreateAdRequest_Lojalnosc();
        interstitial.LoadAd(request);

    }
    private AdRequest CreateAdRequest_Lojalnosc()
    {
        // The only builder here that does not tag the request as child-directed; the birthday is
        // 24 years before the current UTC time.
        return new AdRequest.Builder()
                .SetBirthday(DateTime.UtcNow.AddYears(-24))
                .TagForChildDirectedTreatment(false)
                .Build();
    }

    private void HandleInterstitialLoaded_Lojalnosc(object sender, EventArgs args)
    {
        adReady = true;
    }

    /// <summary>
    /// Same flow as WyswietlReklame, but uses the "Lojalność" placement and reloads through
    /// RequestInterstitial_Lojalnosc.
    /// </summary>
    public void WyswietlReklame_Lojalnsoc()
    {
        czasWyswietleniaReklamy = DateTime.UtcNow;



        if (Advertisement.IsReady())
        {
            string placementId = string.Empty;
            var options = new ShowOptions { resultCallback = AdCallbackhandler_Lojalnosc };
            Advertisement.Show("Lojalność", options);

        }
        else if (adReady)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }


            RequestInterstitial_Lojalnosc();
        }
    }



    private void AdCallbackhandler_Lojalnosc(ShowResult result)
    {

    }

}
