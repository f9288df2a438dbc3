/*
 * Sends error reports to a server script as an escaped GET query, rate-limited so that both
 * overloads together send at most one report per 300 seconds of level time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using UnityEngine;

public class ZapiszBlad : MonoBehaviour {
	public static ZapiszBlad instancja;

	/// <summary>
	/// Level time of the last report sent; zero means none has been sent yet.
	/// </summary>
	private float czasOtrzymaniaBadaniaSamochodu;

    private void Start()
    {
		instancja = this;
		czasOtrzymaniaBadaniaSamochodu = 0;
	}

    public IEnumerator Zapisz(System.Exception exc)
    {

		// For example, a report sent at 10 s blocks further reports until level time passes 310 s.
		if (czasOtrzymaniaBadaniaSamochodu == 0 || czasOtrzymaniaBadaniaSamochodu + 300 < Time.timeSinceLevelLoad)
        {

			czasOtrzymaniaBadaniaSamochodu = Time.timeSinceLevelLoad;
                string linia = Gra.instancja.adres + "ZapiszBladFabryka.php?blad=" + WWW.EscapeURL(exc.Message + " " + exc.StackTrace, Encoding.UTF8);
                WWW serwerPHP = new WWW(linia);
			    // Yielding the request makes the coroutine wait until the request completes.
			    yield return serwerPHP;
		    }
	}

    public IEnumerator Zapisz(string exc)
    {

		if (czasOtrzymaniaBadaniaSamochodu == 0 || czasOtrzymaniaBadaniaSamochodu + 300f < Time.timeSinceLevelLoad)
		{
			czasOtrzymaniaBadaniaSamochodu = Time.timeSinceLevelLoad;
                string linia = Gra.instancja.adres + "ZapiszBladFabryka.php?blad=" + WWW.EscapeURL(exc, Encoding.UTF8);
                WWW serwerPHP = new WWW(linia);
			    yield return serwerPHP;
		}
	}
}
