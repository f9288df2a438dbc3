/*
 * Runs a weekly fan-duel panel. Opening it shows the window and background, sets the round end to
 * a week after the date OstatniPoniedzialek returns, and starts the loading coroutines. Update
 * writes the time left until that end every frame. Once a minute, UpdateCoMinute re-enables the
 * menu animator while the results for that date are not yet marked shown in PlayerPrefs. Start
 * sets instancja, so it must run before other code reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;
using Newtonsoft.Json;
using System;
using UnityEngine.EventSystems;

public partial class Wojna : MonoBehaviour
{

    public static Wojna instancja;
    public Image flagaImage;
    public RectTransform flagaRectTransform;
    public List<Sprite> flagi;
    public GameObject wojna;
    public Text pozostalyCzas;
    DateTime TuraPowersta;
    DateTime TuraKonczy;
    public GameObject panel;
    public GameObject wiersz;
    List<GameObject> ListaWierszy;
    GameObject wierszKrajuGracza;
    public Image panelImage;
    public ScrollRect scrollRect;
    Dictionary<string, int> najFaniWGrupieProstownika;
    Dictionary<string, int> najTansiPrototypWGrupie;
    Dictionary<string, int> najWiecejKliktaczyWGrupieProstownika;
    public Text nazwaKrajuText;
    public Text miejsce1;
    public Text miejsce2;
    public Text miejsce3;
    public GameObject wynikiPojedynkuFanow;
    GameObject wynikiPojedynkuFanow_klon;
    public GameObject panelWyniki;
    public GameObject wierszWyniki;
    List<GameObject> ListaWierszyWyniki;
    public Image panelImageWyniki;
    public ScrollRect scrollRectWyniki;
    Dictionary<string, string> najFaniWPelnejNazwieWGrupieProstownika;
    public Image krajImage;
    public GameObject miejsce2Wyniki;
    public GameObject miejsce3Wyniki;

    public Animator wojnaMenuAnimator;
    public RectTransform wojnaMenuRectTransform;
    public GameObject tlo;

    void ScrollBarGora(ScrollRect scroll)
    {
        scroll.verticalNormalizedPosition = 1f;
    }

    IEnumerator PoUlamkuSekundy()
    {
        // Waits briefly, then forces a canvas update before each row so the world positions read
        // next match the current layout.
        yield return new WaitForSeconds(0.01f);
        foreach (var ob in ListaWierszy)
        {
            Canvas.ForceUpdateCanvases();
            // Each row's anchored position becomes its offset from a fixed point near the panel,
            // both taken in the scroll rect's local space.
            ob.GetComponent<RectTransform>().anchoredPosition = scrollRect.transform.InverseTransformPoint(ob.GetComponent<RectTransform>().position)
                - scrollRect.transform.InverseTransformPoint(panel.GetComponent<RectTransform>().position + new Vector3(76f, 308f, 30f));
        }
        scrollRect.verticalNormalizedPosition = 1f;
        // Brings back the window WczytajWojneFanow moved up while the rows were built.
        wojna.transform.GetChild(1).transform.localPosition -= new Vector3(0f, 1000f, 0f);
        StartCoroutine(AnimacjaOkien.instancja.Okno(wojna.transform.GetChild(1).GetComponent<RectTransform>(), true));

        wiersz.SetActive(true);
    }

    void Start()
    {
        instancja = this;
        // The method is looked up by name, called at once and then every 60 seconds.
        InvokeRepeating("UpdateCoMinute", 0f, 60f);
    }

    void WyswietlFlage(string skrotKraju)
    {
        // Matches a sprite whose name equals the code. When none matches, the image is hidden but
        // keeps its previous sprite.
        bool czyZnalazles = false;
        foreach (var ob in flagi)
        {
            if (ob.name == skrotKraju)
            {
                krajImage.sprite = ob;
                czyZnalazles = true;
                break;
            }
        }
        if (!czyZnalazles)
        {
            krajImage.enabled = false;
        }
        else
        {
            krajImage.enabled = true;
        }
    }

    void UpdateCoMinute()
    {
        // The key holds the date as a string. Any stored value other than "tak", including no
        // value at all, counts as not shown.
        if (!wojnaMenuAnimator.enabled && PlayerPrefs.GetString("Wyswietlono wyniki pojedynku fanow " + Gra.instancja.ZamienDateNaString(OstatniPoniedzialek())) != "tak")
        {
            wojnaMenuAnimator.enabled = true;
        }
    }

    void Update()
    {
        TimeSpan diff = TuraKonczy - DateTime.UtcNow;
        // After the end time has passed, the parts of diff are negative and are shown with minus
        // signs.
        pozostalyCzas.text = diff.Days + "d " + diff.Hours + "h " + diff.Minutes + "m";
    }

    public DateTime KolejnyPoczatekWTygodniu(DateTime data, DayOfWeek dzien)
    {
        // The time is reset to 12:00, so only the calendar day of the input counts.
        data = new DateTime(data.Year, data.Month, data.Day, 12, 0, 0);
        // For a Wednesday (3) and Monday (1): (1 - 3 + 7) % 7 = 5 days ahead. If the day is
        // already the target, the result is 0 and the same day is returned.
        int ileDni = ((int)dzien - (int)data.DayOfWeek + 7) % 7;
        return data.AddDays(ileDni);
    }

    public void OtworzPojedynekFanow()
    {
        wojna.SetActive(true);
        tlo.SetActive(true);

        Samouczek.instancja.WlaczOpisZakladki(4);
        // The round ends at the next Monday boundary, a week after the last one.
        TuraKonczy = OstatniPoniedzialek().AddDays(7);
        StartCoroutine(WczytajWojneFanow());
        StartCoroutine(PobierzIloscFanowGraczyFabryka());
    }
}
