/*
 * Opens an upgrade panel for a chosen car in place of the car list, titles it with translated
 * text, and refreshes each upgrade's button and bonus. Two upgrades, matched by name, are shown or
 * hidden based on checks on that car. ZamknijUlepszenia swaps the panels back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ulepszenia : MonoBehaviour
{
    public Samochod wybranySamochod;
    /// <summary>
    /// Assigned in Start, so it is null until that runs.
    /// </summary>
    public static Ulepszenia instancja;

    public GameObject ulepszenia;
    public GameObject samochody;

    public List<Ulepszenie> wszystkieUlepszenia;
    public Text tytul;

    public void ZamknijUlepszenia()
    {
        ulepszenia.SetActive(false);
        samochody.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {
        instancja = this;


    }
    public void WlaczUlepszenia(Samochod _wybranySamochod)
    {
        wybranySamochod = _wybranySamochod;
        ulepszenia.SetActive(true);
        samochody.SetActive(false);
        // The car must be non-null; its typ selects the translated car name.
        tytul.text = Tlumaczenia.instancja.Tlumaczenie("Ulepszenia") + " " + Tlumaczenia.instancja.NazwaSamochodu(wybranySamochod.typ);
        foreach (Ulepszenie ulepszenie in wszystkieUlepszenia)
        {
            ulepszenie.PrzyciskWlaczony();
            ulepszenie.WyswietlBonus();
            // Matched on the exact nazwa string, so an upgrade with any other name skips this
            // visibility check.
            if (ulepszenie.nazwa == "Zmniejszenie kosztu produkcji")
            {
                if (!wybranySamochod.IstniejaCoNajmniejDwaMaterialy(wybranySamochod))
                    ulepszenie.gameObject.SetActive(false);
                else
                    ulepszenie.gameObject.SetActive(true);
            }
            if (ulepszenie.nazwa == "Czas budowy samochodu poziom")
            {
                if (wybranySamochod.BudowaTrwaZaKrotko(wybranySamochod))
                    ulepszenie.gameObject.SetActive(false);
                else
                    ulepszenie.gameObject.SetActive(true);
            }
        }
    }
}
