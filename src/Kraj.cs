/*
 * Sends the player's country to the server as URL-escaped GET requests built on
 * Gra.instancja.adres, then starts nick saving when the player has no nick and account creation
 * isn't skipped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kraj : MonoBehaviour {

    public static Kraj instancja;


    [System.Diagnostics.DebuggerHidden]
    public IEnumerator ZapiszKraj(string zmiennaKraju, string pelnaNazwaKraju)
    {
        WWW wwwZapiszKraj = new WWW(Gra.instancja.adres + "ZapiszKraj.php?Kraj=" + WWW.EscapeURL(zmiennaKraju, System.Text.Encoding.UTF8) + "&PelnaNazwaKraju=" + WWW.EscapeURL(pelnaNazwaKraju, System.Text.Encoding.UTF8));
        // Waits for the request to finish, so nick saving starts only after the country request
        // completes.
        yield return wwwZapiszKraj;

        if (Gra.instancja.nick == string.Empty && Gra.instancja.nieZakladanieKonta == false)
            StartCoroutine(Nick.instancja.ZapiszNick());
    }

    [System.Diagnostics.DebuggerHidden]
    public IEnumerator SprawdzCzyKrajZostalZapisany(string zmiennaKraj)
    {
        // UTF-8 escaping keeps spaces and non-ASCII characters from breaking the query string.
        string adres = 
            Gra.instancja.adres +
            "CzyKrajZostalZapisany.php?Kraj=" +
            WWW.EscapeURL(zmiennaKraj, System.Text.Encoding.UTF8) +
            "&Nick=" +
            WWW.EscapeURL(Gra.instancja.nick, System.Text.Encoding.UTF8);

        WWW wwwCzyKrajZostalZapisany = new WWW(adres);
        yield return wwwCzyKrajZostalZapisany;
    }

    void Start () {
        // Kraj.instancja stays null until this Start runs.
        instancja = this;
	}
}
