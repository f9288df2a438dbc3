/*
 * Loads and saves a text for `Gra.instancja.spolka` through GET requests to scripts under
 * `Gra.instancja.adres`, editing it in an input field on the `opis` panel. `WlaczOpis` fetches the
 * text and opens the panel; `ZapiszOpis` sends the field's text, shows the reply and closes the
 * panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OpisSpolki : MonoBehaviour {

    public InputField opisInputField;
    public Button zapiszOpis;
    public GameObject opis;

    IEnumerator PobierzOpis()
    {
        string url = Gra.instancja.adres + "PobierzOpis.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka);
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
            yield break;

        // Strips the <Opis> wrapper tags from the server reply; a failed request leaves the
        // panel closed.
        opisInputField.text = www.text.Replace("<Opis>", string.Empty).Replace("</Opis>", string.Empty);
        opis.SetActive(true);
    }

    public void ZapiszOpis()
    {
        StartCoroutine(ZapiszOpisWWW());
    }

    IEnumerator ZapiszOpisWWW()
    {
        string opisTekst = opisInputField.text;
        // An empty field is sent as "Opis", so the request never carries an empty `opis` value.
        if (opisTekst.Length == 0)
            opisTekst = "Opis";
        string url = Gra.instancja.adres + "ZapiszOpis.php?spolka=" + WWW.EscapeURL(Gra.instancja.spolka) + "&opis=" + WWW.EscapeURL(opisTekst);
        WWW www = new WWW(url);
        yield return www;
        // On a failed save the panel stays open and the typed text is kept.
        if (!string.IsNullOrEmpty(www.error))
            yield break;

        // The reply goes into the field without the `<Opis>` tag stripping that loading applies.
        opisInputField.text = www.text;
        ZamknijOpis();
    }

    public void ZamknijOpis()
    {
        opis.SetActive(false);
    }

    public void WlaczOpis()
    {
        StartCoroutine(PobierzOpis());
    }
}
