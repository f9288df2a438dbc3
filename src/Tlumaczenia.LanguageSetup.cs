/*
 * Builds per-language phrase dictionaries when the component starts, then uses them to rewrite UI
 * texts and show the matching set of captions. Start records the component as the static instance,
 * fills each dictionary through Slownik plus three entries keyed by Polish phrases, passes every
 * assigned Text through Tlumaczenie, activates napisyPL or napisyEN based on the language Opcje
 * reports, and finally asks Gra to display the prestige.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Klasa odpowiedzialna za inicjacje języka w grze.
/// </summary>
public partial class Tlumaczenia : MonoBehaviour
{
    /// <summary>
    /// Each language has a string field paired with a dictionary, and Start hands both to Slownik.
    /// </summary>
    private string Polski = string.Empty;
    private Dictionary<string, string> PolskiSlownik = new Dictionary<string, string>();
    private string Espanol = string.Empty;
    private Dictionary<string, string> EspanolSlownik = new Dictionary<string, string>();
    private string Francais = string.Empty;
    private Dictionary<string, string> FrancaisSlownik = new Dictionary<string, string>();
    private string Rosyjski = string.Empty;
    private Dictionary<string, string> RosyjskiSlownik = new Dictionary<string, string>();
    private string Niemiecki = string.Empty;
    private Dictionary<string, string> NiemieckiSlownik = new Dictionary<string, string>();
    private string Turecki = string.Empty;
    private Dictionary<string, string> TureckiSlownik = new Dictionary<string, string>();
    private void Start()
    {
        // Set before any translation work, so the static instance exists before the calls below
        // run.
        instancja = this;


        Slownik(Polski, PolskiSlownik);
        // Dictionary.Add throws ArgumentException on a duplicate key, so Slownik must not already
        // have inserted any of these three keys.
        PolskiSlownik.Add("Aktualny prestiż:", "Current prestige:");
        PolskiSlownik.Add("Bonus do sprzedaży aut:", "Bonus for car sales:");
        PolskiSlownik.Add("Przejrzyj ofertę", "View offer");

        Slownik(Espanol, EspanolSlownik);
        EspanolSlownik.Add("Aktualny prestiż:", "Prestigio actual:");
        EspanolSlownik.Add("Bonus do sprzedaży aut:", "Bonificación para la venta de automóviles:");
        EspanolSlownik.Add("Przejrzyj ofertę", "Ver oferta");

        Slownik(Francais, FrancaisSlownik);
        FrancaisSlownik.Add("Aktualny prestiż:", "Le prestige actuel:");
        FrancaisSlownik.Add("Bonus do sprzedaży aut:", "Bonus pour les ventes de voitures:");
        FrancaisSlownik.Add("Przejrzyj ofertę", "Voir l'offre");

        Slownik(Rosyjski, RosyjskiSlownik);
        RosyjskiSlownik.Add("Aktualny prestiż:", "Текущий престиж:");
        RosyjskiSlownik.Add("Bonus do sprzedaży aut:", "Бонус за продажи автомобилей:");
        RosyjskiSlownik.Add("Przejrzyj ofertę", "Посмотреть предложение");

        Slownik(Niemiecki, NiemieckiSlownik);
        NiemieckiSlownik.Add("Aktualny prestiż:", "Aktuelles Prestige:");
        NiemieckiSlownik.Add("Bonus do sprzedaży aut:", "Bonus für Autoverkäufe:");
        NiemieckiSlownik.Add("Przejrzyj ofertę", "Zum Angebot");

        Slownik(Turecki, TureckiSlownik);
        TureckiSlownik.Add("Aktualny prestiż:", "Şu Anda Prestij:");
        TureckiSlownik.Add("Bonus do sprzedaży aut:", "Araba satışı için bonus:");
        TureckiSlownik.Add("Przejrzyj ofertę", "Teklifi göster");

        // Runs only after every dictionary is filled; null entries in the array are skipped.
        foreach (Text txt in text)
        {
            if (txt != null)
            {
                txt.text = Tlumaczenie(txt.text, null);

            }
        }
        // Polish activates napisyPL and any other language activates napisyEN; objects are only
        // switched on here, never off.
        if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish)
        {
            foreach (GameObject go in napisyPL)
            {
                go.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject go in napisyEN)
            {
                go.SetActive(true);
            }
        }
        // Runs last, after the texts have been replaced.
        Gra.instancja.WyswietlPrestiz();
    }
}
