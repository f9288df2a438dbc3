// The start's part of the Gra scene that the editor would hold for the company panels: the
// founding fee on the registration's price label, the upgrades panel's rows, one for each
// company upgrade the game asks the level of, each with its data (name, description), and the
// minigame's window (hidden) with its six cards and pictures: seven pictures, each with its odd
// one, the seventh's odd one being one of two. The rows and the window are made from a blank
// prefab, so they answer for their own parts. The dropdowns (the ballot's, the rank window's two,
// the expel window's and the country window's) hold their three parts, a label, an arrow and a
// template; an open one adds its list. GraScene.Setup runs it.
// The numbers are this build's own: the editor's values are not here.
using System.Collections.Generic;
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

        Minigra minigame = Engine.FindAll<Minigra>().First();
        minigame.minigra = Object.Instantiate(Resources.Load<GameObject>("Minigra"));
        minigame.minigra.SetActive(false);
        minigame.grafiki = Enumerable.Range(0, 6).Select(i => minigame.minigra.transform.GetChild(i).GetComponent<Image>()).ToList();
        minigame.ilustracjeDobre = Pictures("Dobra", 7);
        minigame.ilustracjeZle = Pictures("Zla", 6);
        minigame.dwieIlustracjeZle = Pictures("Dwie zle", 2);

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

    // Art is not here: blank pictures, each its own.
    private static List<Sprite> Pictures(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => Resources.Load<Sprite>(name + " " + i)).ToList();
    }
}
