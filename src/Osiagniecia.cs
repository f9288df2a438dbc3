/*
 * Builds the achievement list and its on-screen tiles at startup, then shows, hides and celebrates
 * them. Start sets the static instancja and calls WczytajOsiagniecia, which turns an embedded tier
 * table plus seven single-tier entries into 26 OsiagniecieDane records. It then clones
 * kafelekPrefab once for each record whose saved tier in PlayerPrefs has not gone past its last
 * threshold. Other code reports progress through DodajIlosc, which forwards an amount to the first
 * active tile with the same opis. WyswietlOsiagniecia and UkryjOsiagniecia toggle the window, and
 * Animacja plays a banner with falling trophy sprites spawned by AnimacjaPucharu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Osiagniecia : MonoBehaviour
{
    /// <summary>
    /// True from WyswietlOsiagniecia until UkryjOsiagniecia; the window is hidden by alpha and
    /// position, not by deactivation.
    /// </summary>
    public bool oknoJestWlaczone;
    public static Osiagniecia instancja;
    /// <summary>
    /// Rebuilt in Start; the position of each record also selects its sprite from zdjecia.
    /// </summary>
    public List<OsiagniecieDane> osiagniecia;
    /// <summary>
    /// A scene object used as the clone template; its parent becomes the tiles' container, and it
    /// is destroyed once cloning ends.
    /// </summary>
    public GameObject kafelekPrefab;
    public CanvasGroup osiagnieciaCanvasGroup;
    public Animator osiagnieciaAnimator;
    public RectTransform osiagnieciaPrzycisk;
    [HideInInspector]
    public List<Osiagniecie> kafelki;
    /// <summary>
    /// Indexed by the record's position in osiagniecia, so it needs at least 26 sprites in the same
    /// order as the Add calls below.
    /// </summary>
    public List<Sprite> zdjecia;
    public GameObject pucharPrefab;
    /// <summary>
    /// Stops a second Animacja run from overlapping one that is still playing.
    /// </summary>
    private bool wyswietlonoPuchary;
    public RectTransform animacja;
    public CanvasGroup canvasGroupAnimacja;

    public void WczytajOsiagniecia()
    {
        // Blocks are separated by a run of underscores, and fields inside a block are separated by
        // '|'. Each tier gives its threshold as "x = N" and its reward as "Nagroda: N". The
        // numeric prefixes are not list indexes; blocks are picked purely by their order in the
        // string.
        string tekst = "1) Opis: Tapnij x razy|*Stopnień 1:* |x = 200 |Nagroda: 5|*Stopień 2:* |x = 1000|Nagroda: 5|*Stopień 3:* |x = 5000|Nagroda: 5|*Stopień 4:* |x = 25000|Nagroda: 5|*Stopień 5:* |x = 75000|Nagroda: 5|*Stopień 6:* |x = 200000|Nagroda: 5||____________________________|2) Opis: Zbierz x pieniędzy|*Stopnień 1:* |x = 100 000|Nagroda: 5|*Stopień 2:* |x = 3 000 000|Nagroda: 5|*Stopień 3:* |x = 30 000 000|Nagroda: 5|*Stopień 4:* |x = 300 000 000|Nagroda: 5|*Stopień 5:* |x = 10 000 000 000|Nagroda: 5|*Stopień 6:* |x = 100 000 000 000|Nagroda: 5|*Stopień 7:* |x = 1 000 000 000 000|Nagroda: 5||____________________________|3) Opis: Zbierz x fanów|*Stopnień 1:* |x = 200|Nagroda: 5|*Stopień 2:* |x = 3000|Nagroda: 5|*Stopień 3:* |x = 20 000|Nagroda: 5|*Stopień 4:* |x = 250 000|Nagroda: 5|*Stopień 5:* |x = 1 500 000|Nagroda: 5|*Stopień 6:* |x = 10 000 000|Nagroda: 5||____________________________|4) Opis: Zbierz x kryształów|*Stopnień 1:*|x = 100|Nagroda: 5|*Stopień 2:* |x = 500|Nagroda: 5|*Stopień 3:* |x = 2500|Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* |x = 50000|Nagroda: 5|*Stopień 6:* |x = 250000|Nagroda: 5||____________________________|5) Opis: Zdobądź x osiągnięć|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 25|Nagroda: 5|*Stopień 3:* |x = 45|Nagroda: 5|*Stopień 4:* |x = 70|Nagroda: 5|*Stopień 5:* |x = 100|Nagroda: 5|*Stopień 6:* |x = 150|Nagroda: 5||____________________________|6) Opis: Zrób prestiż x razy|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 1|Nagroda: 5|*Stopień 3:* |x = 1|Nagroda: 5|*Stopień 4:* |x = 1|Nagroda: 5|*Stopień 5:* |x = 1|Nagroda: 5|*Stopień 6:* |x = 1|Nagroda: 5|*Stopień 7:* |x = 1|Nagroda: 5|*Stopień 8:* |x = 1|Nagroda: 5|*Stopień 9:* |x = 1|Nagroda: 5|*Stopień 10:* |x = 1|Nagroda: 5||____________________________|7) Opis: Odbierz nagrodę dzienną x razy|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 3|Nagroda: 5|*Stopień 3:* |x = 5|Nagroda: 5|*Stopień 4:* |x = 7|Nagroda: 5|*Stopień 5:* |x = 10|Nagroda: 5|*Stopień 6:* |x = 14|Nagroda: 5||____________________________|8) Opis: Wykonaj x zadań|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 5|Nagroda: 5|*Stopień 3:* |x = 15|Nagroda: 5|*Stopień 4:* |x = 35|Nagroda: 5|*Stopień 5:* |x = 50|Nagroda: 5|*Stopień 6:* |x = 100|Nagroda: 5||____________________________|9) Opis: Sprzedaj x samochodów|*Stopnień 1:* |x = 10|Nagroda: 5|*Stopień 2:* |x = 200|Nagroda: 5|*Stopień 3:* |x = 1000|Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* |x = 50000|Nagroda: 5|*Stopień 6:* |x = 200000|Nagroda: 5||____________________________|10) Opis: Kliknij x power upów|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 50|Nagroda: 5|*Stopień 3:* |x = 250|Nagroda: 5|*Stopień 4:* |x = 500|Nagroda: 5|*Stopień 5:* |x = 1000|Nagroda: 5|*Stopień 6:* |x = 5000|Nagroda: 5||____________________________||18) Opis: Zbuduj *x* samochodów|*Stopnień 1:* |x = 20|Nagroda: 5|*Stopień 2:* |x = 400|Nagroda: 5|*Stopień 3:* |x = 2000|Nagroda: 5|*Stopień 4:* |x = 20 000|Nagroda: 5|*Stopień 5:* |x = 100 000|Nagroda: 5|*Stopień 6:* |x = 400 000|Nagroda: 5||____________________________||19) Opis: Posiadaj magazyn na *x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||20) Opis: Posiadaj stanowisko na *x* poziomie|*Stopnień 1:*|x = 2|Nagroda: 5|*Stopień 2:* |x = 6|Nagroda: 5|*Stopień 3:*|x = 10|Nagroda: 5|*Stopień 4:*|x = 15|Nagroda: 5|*Stopień 5:*|x = 20|Nagroda: 5|*Stopień 6:*|x = 25|Nagroda: 5||____________________________|||22) Opis: Posiadaj parking na *x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||23) Opis: Weź udział w *x* wojnach|*Stopnień 1:* |x = 1|Nagroda: 10|*Stopień 2:* |x = 2|Nagroda: 10|*Stopień 3: *|x = 3|Nagroda: 10|*Stopień 4: *|x = 4|Nagroda: 10|*Stopień 5: *|x = 5|Nagroda: 10|*Stopień 6: *|x = 6|Nagroda: 10||____________________________||24) Opis: Weź udział w *x* zadaniach spółki|*Stopnień 1:* |x = 3|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 30|Nagroda: 5|*Stopień 4:*|x = 100|Nagroda: 5|*Stopień 5:*|x = 250|Nagroda: 5|*Stopień 6:*|x = 1000|Nagroda: 5||____________________________||25) Opis: Przeszkól pracowników *x* razy|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 15|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 25|Nagroda: 5|*Stopień 5:*|x = 35|Nagroda: 5|*Stopień 6:*|x = 40|Nagroda: 5||____________________________||26) Opis: Graj *x* dni (czasu w grze)|*Stopnień 1:* |x = 2|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 25|Nagroda: 5|*Stopień 4:*|x = 65|Nagroda: 5|*Stopień 5:*|x = 120|Nagroda: 5|*Stopień 6:*|x = 365|Nagroda: 5||____________________________||27) Opis: Wydaj na pensję *x* pieniędzy|*Stopnień 1:* |x = 5 000|Nagroda: 5|*Stopień 2:* |x = 50 000|Nagroda: 5|*Stopień 3:*|x = 150 000|Nagroda: 5|*Stopień 4:*|x = 300 000|Nagroda: 5|*Stopień 5:*|x = 500 000|Nagroda: 5|*Stopień 6:*|x = 1 000 000|Nagroda: 5";

        // This yields 19 blocks: 0–9 for the first ten achievements and 10–18 for the ones
        // numbered 18) to 27). The '|' characters around each separator keep every piece
        // non-empty, so RemoveEmptyEntries removes nothing here.
        string[] podzielonaLinia = tekst.Split(new string[] { "____________________________" }, System.StringSplitOptions.RemoveEmptyEntries);
        // 1
        osiagniecia.Add(new OsiagniecieDane("Tapnij x razy", podzielonaLinia[osiagniecia.Count], "Kliknij A razy.", zdjecia[osiagniecia.Count]));
        // 2
        osiagniecia.Add(new OsiagniecieDane("Zbierz x pieniędzy", podzielonaLinia[osiagniecia.Count], "Zarób /1/ " + Gra.instancja.banknotGrafika + ".", zdjecia[osiagniecia.Count]));
        // 3
        osiagniecia.Add(new OsiagniecieDane("Zbierz x fanów", podzielonaLinia[osiagniecia.Count], "Zdobądź A " + Gra.instancja.faniGrafika + ".", zdjecia[osiagniecia.Count]));
        // 4
        osiagniecia.Add(new OsiagniecieDane("Zbierz x kryształów", podzielonaLinia[osiagniecia.Count], "Zdobądź A " + Gra.instancja.walutaGrafika + ".", zdjecia[osiagniecia.Count]));
        // 5
        osiagniecia.Add(new OsiagniecieDane("Zdobądź x osiągnięć", podzielonaLinia[osiagniecia.Count], "Zdobądź A osiągnięć.", zdjecia[osiagniecia.Count]));
        // 6
        osiagniecia.Add(new OsiagniecieDane("Zrób prestiż x razy", podzielonaLinia[osiagniecia.Count], "Zrób prestiż A razy.", zdjecia[osiagniecia.Count]));
        // 7
        osiagniecia.Add(new OsiagniecieDane("Odbierz nagrodę dzienną x razy", podzielonaLinia[osiagniecia.Count], "Odbierz nagrodę dzienną A razy.", zdjecia[osiagniecia.Count]));
        // 8
        osiagniecia.Add(new OsiagniecieDane("Wykonaj x zadań", podzielonaLinia[osiagniecia.Count], "Wykonaj A zadań.", zdjecia[osiagniecia.Count]));
        // 9
        osiagniecia.Add(new OsiagniecieDane("Sprzedaj x samochodów", podzielonaLinia[osiagniecia.Count], "Sprzedaj A samochodów.", zdjecia[osiagniecia.Count]));
        // 10
        osiagniecia.Add(new OsiagniecieDane("Kliknij x power upów", podzielonaLinia[osiagniecia.Count], "Aktywuj A power up.", zdjecia[osiagniecia.Count]));
        // These seven single-tier entries take explicit threshold and reward lists and fill
        // positions 10–16 without using a text block, which is why the later entries subtract 7.
        osiagniecia.Add(new OsiagniecieDane("Dołącz do spółki", new List<long> { 1L }, new List<int> { 5 }, "Dołącz do spółki.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Napisz coś na czacie", new List<long> { 1L }, new List<int> { 1 }, "Napisz coś na czacie.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Wymaksuj pracownika wybitnego", new List<long> { 1L }, new List<int> { 15 }, "Wymaksuj pracownika wybitnego.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Wyprodukuj idealny samochód", new List<long> { 1L }, new List<int> { 10 }, "Wyprodukuj idealny samochód.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Zwolnij pracownika", new List<long> { 1L }, new List<int> { 1 }, "Zwolnij pracownika.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Posiadaj 15 pracowników", new List<long> { 15L }, new List<int> { 5 }, "Posiadaj A pracowników.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Wybuduj całą linie produkcyjną", new List<long> { 5L }, new List<int> { 5 }, "Wybuduj całą linie produkcyjną.", zdjecia[osiagniecia.Count]));
        // Count is 17 at this call, so 17 − 7 = 10 selects the "18)" block. The last entry, added
        // at Count 25, selects block 18, the "27)" one.
        osiagniecia.Add(new OsiagniecieDane("Zbuduj x samochodów", podzielonaLinia[osiagniecia.Count - 7], "Zbuduj A samochodów.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Posiadaj magazyn na x poziomie", podzielonaLinia[osiagniecia.Count - 7], "Posiadaj magazyn na A poziomie.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Posiadaj stanowisko na x poziomie", podzielonaLinia[osiagniecia.Count - 7], "Posiadaj stanowisko na A poziomie.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Posiadaj parking na x poziomie", podzielonaLinia[osiagniecia.Count - 7], "Posiadaj parking na A poziomie.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Weź udział w x wojnach", podzielonaLinia[osiagniecia.Count - 7], "Weź udział w A pojedynków fanów.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Weź udział w x zadaniach spółki", podzielonaLinia[osiagniecia.Count - 7], "Weź udział w A zadaniach spółki.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Przeszkól pracowników x razy", podzielonaLinia[osiagniecia.Count - 7], "Przeszkól pracownika A razy.", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Graj x dni (czasu w grze)", podzielonaLinia[osiagniecia.Count - 7], "Graj A dni (czasu w grze).", zdjecia[osiagniecia.Count]));
        osiagniecia.Add(new OsiagniecieDane("Wydaj na pensję x pieniędzy", podzielonaLinia[osiagniecia.Count - 7], "Wydaj na pensję A " + Gra.instancja.banknotGrafika + ".", zdjecia[osiagniecia.Count]));

        foreach (OsiagniecieDane dane in osiagniecia)
        {
            // Achievements whose saved tier has passed their last threshold get no tile, so later
            // progress reports for them find nothing to update.
            if (CzyMogeWyswietlicOsiagniecie(dane.opis, dane.x))
            {
                GameObject kafelekInstancja = Instantiate(kafelekPrefab);
                // Passing false keeps the template's local layout, so each clone sits in the same
                // container as the template.
                kafelekInstancja.transform.SetParent(kafelekPrefab.transform.parent.transform, false);
                kafelekInstancja.GetComponent<Osiagniecie>().Wyswietl(dane.sprite, dane.opis, dane.x, dane.nagrody, dane.opisWyswietlany);
                // Forces unit scale in case parenting or the template left the clone scaled.
                kafelekInstancja.transform.localScale = new Vector3(1f, 1f, 1f);
                kafelki.Add(kafelekInstancja.GetComponent<Osiagniecie>());
            }
        }
        // Once the template is destroyed, this method cannot be run a second time.
        Destroy(kafelekPrefab);
        // The window starts closed after loading.
        UkryjOsiagniecia();
    }

    public void DodajIlosc(string opis, ScottGarland.BigInteger x)
    {
        foreach (Osiagniecie kafelek in kafelki)
        {
            // Matches by the achievement's opis string, for example "Tapnij x razy", and skips
            // tiles that are inactive in the hierarchy.
            if (kafelek.opis == opis && kafelek.gameObject.activeInHierarchy)
            {
                // The tile takes a long, so the BigInteger amount is narrowed here.
                kafelek.ZwiekszIlosc(ScottGarland.BigInteger.ToInt64(x));
                // Only the first matching tile is advanced, even if two share an opis.
                break;
            }
        }
    }
    private void Start()
    {
        // instancja is set before loading so that other code can reach this component;
        // Gra.instancja must already exist because the descriptions read its graphic fields.
        instancja = this;
        osiagniecia = new List<OsiagniecieDane>();
        // Replaces any lists serialized in the Inspector, so contents come only from
        // WczytajOsiagniecia.
        kafelki = new List<Osiagniecie>();
        WczytajOsiagniecia(); 
    }

    public void WyswietlOsiagniecia()
    {
        oknoJestWlaczone = true;
        osiagnieciaCanvasGroup.alpha = 1;
        osiagnieciaCanvasGroup.blocksRaycasts = true;
        // Called again on every show and hide with the same panel, presumably so the children
        // follow the new visibility.
        Gra.instancja.WczytajKomponentDlaWszystkichChild(osiagnieciaCanvasGroup.gameObject);
        // Stops the exclamation animation on the button while the window is open.
        osiagnieciaAnimator.enabled = false;
        // Resets the button scale, which the animator may have left mid-animation when it was
        // disabled.
        osiagnieciaPrzycisk.localScale = new Vector3(1f, 1f, 1f);
        // Moves the panel back from its off-screen hide position at y = 10000.
        osiagnieciaCanvasGroup.gameObject.transform.localPosition = new Vector3(0f, -19.74998f, 0f);
        // Child 1 of the panel is the window that AnimacjaOkien animates in.
        StartCoroutine(AnimacjaOkien.instancja.Okno(osiagnieciaCanvasGroup.gameObject.transform.GetChild(1).GetComponent<RectTransform>(), true));
    }

    private bool CzyMogeWyswietlicOsiagniecie(string nazwa, List<long> nagrody)
    {
        // The key is the achievement's opis, and a missing key counts as tier 1, so a fresh save
        // shows every achievement.
        int index = PlayerPrefs.GetInt(nazwa, 1);
        // With 6 thresholds, stored values from 1 to 6 show the tile, and 7 means every tier is
        // done and hides it.
        if (index > nagrody.Count)
        {
            return false;
        }
        return true;
    }

    public void UkryjOsiagniecia()
    {
        oknoJestWlaczone = false;
        // Zero alpha plus no raycasts makes the panel invisible and click-through while its tiles
        // stay active.
        osiagnieciaCanvasGroup.alpha = 0;
        osiagnieciaCanvasGroup.blocksRaycasts = false;
        Gra.instancja.WczytajKomponentDlaWszystkichChild(osiagnieciaCanvasGroup.gameObject);
        // Parks the panel far off-screen; WyswietlOsiagniecia brings it back to its fixed
        // position.
        osiagnieciaCanvasGroup.gameObject.transform.localPosition = new Vector3(0f, 10000f, 0f);
    }

    internal void WlaczWykrzyknik() 
    {
        // The animator drives the exclamation mark on the achievements button, and it stays on
        // until the window is opened.
        osiagnieciaAnimator.enabled = true;
    }

    internal void WylaczWykrzyknik()
    {
        osiagnieciaAnimator.enabled = false;
    }

    public IEnumerator Animacja()
    {
        // A call made while a run is still playing ends immediately without doing anything.
        if (!wyswietlonoPuchary)
        {
            SoundManager.Instance.PlayProductionLineCompleted();
            canvasGroupAnimacja.alpha = 1f;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(canvasGroupAnimacja.gameObject);
            wyswietlonoPuchary = true;

            // Twelve frames of 8 units each raise the banner by 96 units.
            for (float i = 0; i < 12f; i++)
            {
                animacja.transform.localPosition += new Vector3(0, 8, 0);
                yield return null;
            }


            // Spawns ten trophies, one every 0.1 s, so about one second of trophies.
            for (int i = 0; i < 10; i++)
            {
                yield return new WaitForSeconds(0.1f);

                AnimacjaPucharu();
            }
            yield return new WaitForSeconds(2f);

            // Ten steps of 0.1 bring the alpha from 1 down to about 0 over ten frames.
            for (int i = 0; i < 10; i++)
            {
                canvasGroupAnimacja.alpha -= 0.1f;
                yield return null;
            }

            animacja.transform.localPosition -= new Vector3(0, 98f, 0);

            // Cleared only at the very end, so the next Animacja call can play.
            wyswietlonoPuchary = false;
        }
    }

    public void AnimacjaPucharu()
    {
        // Each trophy spawns 100 units above the template and at a random horizontal offset of
        // 0–420 from it.
        GameObject troch = Instantiate(pucharPrefab, pucharPrefab.transform.position + new Vector3(Random.Range(0f, 420f), 100f, 0f), Quaternion.identity);
        troch.transform.SetParent(pucharPrefab.transform.parent);
        // Placing the trophy just before the banner in sibling order draws it behind the banner.
        troch.transform.SetSiblingIndex(animacja.transform.GetSiblingIndex() - 1);
        Rigidbody2D troch2 = troch.AddComponent<Rigidbody2D>();
        // A high gravity scale makes the trophies drop quickly across the canvas.
        troch2.gravityScale = 40f;
        troch2.mass = 0.5f;
        troch2.angularDrag = 0.005f;
        // The force is applied at a world point with a random y, away from the body's centre, so
        // the trophy also spins. Force mode acts only for this one physics step.
        troch2.AddForceAtPosition(new Vector2(Random.Range(-0.5f, 0.5f), 1f) * 10000f, new Vector2(0f, Random.Range(-1f, 1f)), ForceMode2D.Force);
        // After two seconds the angular drag is lowered further.
        StartCoroutine(ZmienAngularDrag(troch2));
        // Each trophy is removed five seconds after it spawns.
        StartCoroutine(Skasuj(troch2.gameObject, 5f));
    }

    IEnumerator ZmienAngularDrag(Rigidbody2D osiagniecie)
    {
        yield return new WaitForSeconds(2f);
        osiagniecie.angularDrag = 0.001f;
    }

    IEnumerator Skasuj(GameObject game, float czas)
    {
        yield return new WaitForSeconds(czas);
        Destroy(game);
    }
}
