/*
 * Fetches an upgrade's level from a server for the current company and prices the upgrade from
 * that level by its name. PobierzPoziomUlepszenia starts a coroutine that requests the level,
 * parses it with a fallback of 1, then calls Cena.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using TMPro;
using UnityEngine.EventSystems;
using System.Text;
public class UlepszenieSpolkiDane : MonoBehaviour
{
    public string nazwa;
    public string opis;
    public int cena;

    public void PobierzPoziomUlepszenia()
    {
        this.StartCoroutine((IEnumerator)this.PobierzPoziomUlepszeniaWWW());
    }

    [DebuggerHidden]
    private IEnumerator PobierzPoziomUlepszeniaWWW()
    {

        {
            string adres = Gra.instancja.adres + "PobierzUlepszenie.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8) + "&ulepszenie=" + WWW.EscapeURL(this.nazwa, Encoding.UTF8);
            WWW strona = new WWW(adres);
            yield return (object)strona;
            try
            {
                // An empty or non-numeric response throws here, so the catch sets the level to 1.
                this.poziom = Convert.ToInt32((object)strona.text);
            }
            catch
            {
                this.poziom = 1;
            }
            // Price is recomputed only once the response arrives; until then cena keeps its
            // previous value.
            this.Cena();
        }
    }

    public void Cena()
    {
        if (this.nazwa == "Tańsze surowce" || this.nazwa == "Szybsza sprzedaż" || this.nazwa == "Precyzyjność maszyn" || this.nazwa == "Lepsze agencje pracy")
        {
            this.cena = this.poziom;
        }
        else if (this.nazwa == "Droższa sprzedaż")
        {
            // For example, level 3 gives a price of 5.
            this.cena = this.poziom + 2;
        }
        else if (this.nazwa == "Powiększenie spółki" || this.nazwa == "Więcej fanów")
        {
            this.cena = 1;
        }
        else if (this.nazwa == "Szybsza produkcja")
        {
            this.cena = 2;
        }
        else
        {
            // Any unlisted name is priced at its level, the same as the first group.
            this.cena = this.poziom;
        }
    }
    public int poziom = 1;
}
