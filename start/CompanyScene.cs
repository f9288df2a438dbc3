// The start's part of the Gra scene that the editor would hold for the company panels: the
// founding fee on the registration's price label, and the upgrades panel's rows, one for each
// company upgrade the game asks the level of, each with its data (name, description). The rows
// are made from a blank prefab, so they answer for their own parts. The dropdowns (the ballot's,
// the rank window's two, the expel window's and the country window's) hold their three parts, a
// label, an arrow and a template; an open one adds its list. GraScene.Setup runs it.
// The numbers are this build's own: the editor's values are not here.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class CompanyScene
{
    public static readonly string[] Upgrades = { "Tańsze surowce", "Szybsza sprzedaż samochodów",
        "Droższa sprzedaż samochodów", "Więcej fanów", "Lepsi kandydaci do pracy", "Szybsza produkcja",
        "Większa jakość wykonania" };

    public static void Setup()
    {
        Text cena = Object.Instantiate(Resources.Load<GameObject>("Cena zalozenia spolki")).GetComponent<Text>();
        cena.text = "500";
        Engine.FindAll<RejestracjaSpolki>().First().cenaZalozeniaSpolki = cena;

        foreach (string nazwa in Upgrades)
        {
            GameObject wiersz = Object.Instantiate(Resources.Load<GameObject>("Ulepszenie spolki"));
            UlepszenieSpolkiDane dane = Engine.AddSceneComponent<UlepszenieSpolkiDane>(wiersz);
            dane.nazwa = nazwa;
            dane.opis = nazwa;
            UlepszenieSpolki ulepszenie = Engine.AddSceneComponent<UlepszenieSpolki>(wiersz);
            ulepszenie.dane = dane;
            ulepszenie.maksymalnyPoziom = 10;
            ulepszenie.ilosc = 5;
        }

        Engine.FindAll<PrzejmowanieSpolki>().First().osobyWSpolce = NewDropdown("Osoby w spolce");
        RangaGracza rangaGracza = Engine.FindAll<RangaGracza>().First();
        rangaGracza.gracz = NewDropdown("Gracz");
        rangaGracza.ranga = NewDropdown("Ranga");
        Engine.FindAll<WyrzucanieGracza>().First().dropdown = NewDropdown("Wyrzucany gracz");
        Engine.FindAll<Gra>().First().dropdown = NewDropdown("Kraj");
    }

    private static Dropdown NewDropdown(string name)
    {
        Dropdown dropdown = Object.Instantiate(Resources.Load<GameObject>(name)).GetComponent<Dropdown>();
        foreach (string part in new[] { "Label", "Arrow", "Template" })
        {
            new GameObject(part).transform.SetParent(dropdown.transform);
        }
        return dropdown;
    }
}
