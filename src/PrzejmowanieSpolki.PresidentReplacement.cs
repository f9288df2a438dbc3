using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class PrzejmowanieSpolki : MonoBehaviour
{
    public void Odroczenie()
    {
        StartCoroutine(OdraczanieCor());
    }
    IEnumerator OdraczanieCor()
    {
        // Each value is URL-escaped as UTF-8, so nicks or company names with spaces or Polish
        // letters fit in the query string.
        string adres = Gra.instancja.adres + "ZapiszGracza.php?Nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&nazwaSpolki=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) + "&ranga=" + WWW.EscapeURL("Prezes", System.Text.Encoding.UTF8) + "&pieniadze=" + WWW.EscapeURL(Gra.instancja.Monety.ToString(), System.Text.Encoding.UTF8) + "&zdobytePieniadze=" + WWW.EscapeURL(Gra.instancja.totalCoins.ToString(), System.Text.Encoding.UTF8) + "&fani=" + WWW.EscapeURL(Gra.instancja.fani.ToString(), System.Text.Encoding.UTF8) + "&prestiz=" + WWW.EscapeURL(Gra.instancja.prestigeLevel.ToString(), System.Text.Encoding.UTF8) + "&krysztaly=" + WWW.EscapeURL(Gra.instancja.Waluta.ToString(), System.Text.Encoding.UTF8);
        WWW www = new WWW(adres);
        // The coroutine waits here until the request ends, but the reply is never read, so
        // PobierzRange is called whatever the server answered.
        yield return www;
        Gra.instancja.PobierzRange(false);
    }

    public void ZmienManagera()
    {
        StartCoroutine(ZmienManagera2());
    }
    IEnumerator ZmienManagera2()
    {
        labelGracz.text = Tlumaczenia.instancja.Tlumaczenie("Wybierz gracza...", null);
        string adres = Gra.instancja.adres + "ListaCzlonkowSpolki.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8) ;
        WWW www = new WWW(adres);
        yield return www;

        
        var wynik = www.text.Replace("<br/>", "\n");
        wynik = wynik.Remove(0, 1);
        var wynikPodzielony = wynik.Split(new char[] { '\n' }, StringSplitOptions.None).ToList();
        osobyWSpolce.options.Clear();
        Dictionary<string, Ranga> rangi = new Dictionary<string, Ranga>();
        bool czyJestZPAPrezes = false;
        string prezes = string.Empty;
        // Drops the last split entry, which is the empty string left after a trailing separator.
        wynikPodzielony.RemoveAt(wynikPodzielony.Count - 1);
        // Fields come in records of four: the name at i and the rank at i+1, with the other two
        // unused. For [Ala, Prezes, a, b, Ola, ZastepcaPrezesa, c, d], the loop runs at i=0 and
        // i=4, keeping Ala as prezes and Ola as a deputy.
        for (int i = 0; i < wynikPodzielony.Count; i += 4)
        {
            wynikPodzielony[i] = wynikPodzielony[i];
            string wynikRanga = wynikPodzielony[i + 1];

            if (wynikRanga == "Zwykla")
            {
                // Names are dictionary keys, so a repeated name makes Add throw and ends the
                // coroutine.
                rangi.Add(wynikPodzielony[i], Ranga.Zwykla);
            }
            else if (wynikRanga == "ZastepcaPrezesa")
            {
                if (!czyJestZPAPrezes)
                {
                    czyJestZPAPrezes = true;
                }

                rangi.Add(wynikPodzielony[i], Ranga.ZastepcaPrezesa);
            }
            else if (wynikRanga == "Prezes")
            {
                // The president is never added to rangi, so they can't be picked. If several
                // Prezes rows arrive, the last one is kept.
                prezes = wynikPodzielony[i];
            }
        }


        komunikat.text = Tlumaczenia.instancja.Tlumaczenie("Prezes /1/ był nieobecny przez 7 dni. \n W celu ratowania spółki prosimy o wybór jego następcy:", new List<string>() { prezes });

        var posortowanaLista = rangi.Keys.ToList();

        posortowanaLista.Sort();

        // If any deputy exists, only deputies are offered, in sorted order. Otherwise every
        // ordinary member is offered.
        if (czyJestZPAPrezes)
        {
            foreach (var item in posortowanaLista)
            {
                if (rangi[item] == Ranga.ZastepcaPrezesa)
                {
                    osobyWSpolce.options.Add(new Dropdown.OptionData(item));
                }

            }
        }
        else
        {
            foreach (var item in posortowanaLista)
            {
                osobyWSpolce.options.Add(new Dropdown.OptionData(item));
            }
        }

        // The panel appears only once the dropdown and message are filled.
        przejmowanieSpolki.SetActive(true);
    }
}
