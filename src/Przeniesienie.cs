/*
 * A transfer dialog for moving the worker at a position to another shift. OtworzPrzeniesienie
 * finds the Stanowisko behind the clicked button, shows the worker's name and offers only the
 * other two shifts. Przenies then rewrites the PlayerPrefs entries keyed "Zatrudniony <position>
 * <shift>", saves, closes the panel and refreshes DzialPersonalny.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Przeniesienie : MonoBehaviour {

    public static Przeniesienie instancja;

    public GameObject przeniesienie;
    public Text imieNazwisko;
    public GameObject przenies0;
    public GameObject przenies1;
    public GameObject przenies2;
    public Button zmiana1;
    public Button zmiana2;
    public Button zmiana3;

    Stanowisko stanowisko;

    public void OtworzPrzeniesienie ()
    {
        // The clicked button must sit exactly two levels below the object carrying Stanowisko, or
        // the lookups below fail.
        stanowisko = EventSystem.current.currentSelectedGameObject.transform.parent.parent.gameObject.GetComponent<Stanowisko> ();
        imieNazwisko.text = stanowisko.pracownik.imieNazwisko;
        // Shifts 0, 1 and 2 map to przenies0–2 and zmiana1–3; the current shift's option is hidden
        // and disabled, and any shift other than 0 or 1 is handled as 2.
        if (stanowisko.zmiana == 0) {
            przenies0.SetActive (false);
            przenies1.SetActive (true);
            przenies2.SetActive (true);
            zmiana1.interactable = false;
            zmiana2.interactable = true;
            zmiana3.interactable = true;
        } else if (stanowisko.zmiana == 1) {
            przenies0.SetActive (true);
            przenies1.SetActive (false);
            przenies2.SetActive (true);
            zmiana1.interactable = true;
            zmiana2.interactable = false;
            zmiana3.interactable = true;
        } else {
            przenies0.SetActive (true);
            przenies1.SetActive (true);
            przenies2.SetActive (false);
            zmiana1.interactable = true;
            zmiana2.interactable = true;
            zmiana3.interactable = false;
        }
        przeniesienie.SetActive (true);
    }

    public void ZamknijPrzeniesienie()
    {
        przeniesienie.SetActive(false);
    }

    public void Przenies(int zmiana)
    {
        string klucz1 = string.Empty;
        string klucz2 = string.Empty;
        int wartoscPracownika1 = 0;
        int wartoscPracownika2 = 0;
        // Finds whoever holds the target shift at this position, removes that entry and prepares
        // to write that worker under the selected worker's current shift.
        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.stanowisko == stanowisko.nazwaStanowiska && z.zmiana == zmiana)
            {
                PlayerPrefs.DeleteKey("Zatrudniony " + z.stanowisko + " " + zmiana);
                klucz1 = "Zatrudniony " + z.pracownik.stanowisko + " " + stanowisko.zmiana;
                wartoscPracownika1 = z.pracownik.numerPracownik;
            }
        }
        // Finds the selected worker, removes its current entry and prepares to write it under the
        // target shift.
        foreach (Zatrudniony z in DzialPersonalny.instancja.zatrudnieni)
        {
            if (z.pracownik.numerPracownik == stanowisko.pracownik.numerPracownik)
            {
                PlayerPrefs.DeleteKey("Zatrudniony " + stanowisko.nazwaStanowiska + " " + stanowisko.zmiana);
                klucz2 = "Zatrudniony " + stanowisko.nazwaStanowiska + " " + zmiana;
                wartoscPracownika2 = z.pracownik.numerPracownik;
            }
        }
        // An empty key means the loop found no match, e.g. a vacant target shift, so nothing is
        // written. Both writes come after all deletions, so no deletion can erase a new entry.
        if (klucz1 != string.Empty)
        {
            PlayerPrefs.SetInt(klucz1, wartoscPracownika1);
        }

        if (klucz2 != string.Empty)
        {
            PlayerPrefs.SetInt(klucz2, wartoscPracownika2);
        }
        PlayerPrefsManager.Save();
        ZamknijPrzeniesienie();
        DzialPersonalny.instancja.WlaczDzialPersonalny(true);
    }

    // Use this for initialization
    void Start () {
        // Other scripts reach this panel through instancja, which is set only once Start runs.
        instancja = this;
    }
}
