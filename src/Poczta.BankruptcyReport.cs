/*
 * Sends the player's nick and the current UTC date to a server script, waits for the reply, then
 * stores a pending-report flag in PlayerPrefs based on it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Poczta : MonoBehaviour
{
    IEnumerator LosujWyniki()
    {
        string adres = Gra.instancja.adres + "ZapiszInformacjeOBankructwie.php?Nick=" + WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8) + "&data=" + WWW.EscapeURL(Gra.instancja.ZamienDateNaString(System.DateTime.UtcNow), System.Text.Encoding.UTF8);
        WWW pobierz = new WWW(adres);
        yield return pobierz;
      
        // Any reply other than a single dot marks the report as still outstanding.
        if (pobierz.text != ".")
        {
           
            PlayerPrefs.SetString("ZaleglaInformacjaOBankructwie", "tak");

        }
        else
        {
           

            PlayerPrefs.SetString("ZaleglaInformacjaOBankructwie", "nie");
        }

        // Writes the flag to disk right away.
        PlayerPrefs.Save();
    }
}
