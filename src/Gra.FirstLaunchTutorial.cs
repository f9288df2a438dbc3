using System.Collections;
using UnityEngine;

public partial class Gra : MonoBehaviour
{
    /// <summary>
    /// Coroutine run once after the main scene opens; the delay lets other singletons' instances
    /// exist before they are used.
    /// </summary>
    private IEnumerator WlaczSamouczekPoStarcie()
    {
        yield return new WaitForSeconds(0.25f);
        try
        {
            Osiagniecia.instancja.DodajIlosc("Zbierz x pieniędzy", 10000);
            Samouczek.instancja.WlaczSamouczek(0, false, 0);
            // Flag written only if both calls above succeed, so a failure leaves first launch
            // unmarked.
            PlayerPrefs.SetInt("PierwszeUruchomienieScenyGra", 1);
            PlayerPrefs.Save();
        }
        catch
        {
            // Any exception above routes to this fallback instead of rethrowing.
            StartCoroutine(DodajPieniadzeDoOsiagniecia());
        }
    }

    /// <summary>
    /// Coroutine: while the first launch of the main scene is not yet marked done, runs
    /// WlaczSamouczekPoStarcie, which counts the starting coins toward "Zbierz x pieniędzy" and
    /// opens the first tutorial. Once the flag is set it does nothing.
    /// </summary>
    private IEnumerator DodajPieniadzeDoOsiagniecia()
    {
        if (PlayerPrefs.GetInt("PierwszeUruchomienieScenyGra") == 0)
        {
            yield return StartCoroutine(WlaczSamouczekPoStarcie());
        }
    }
}
