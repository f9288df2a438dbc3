// The start's part of the Gra scene that the editor would hold for the HR panel (closed): the two
// crystal prices on its buttons, the fourth candidate card hired for crystals (the others for
// nothing), a post for each workstation and shift in three shift columns (Rano, Popoludnie, Noc; a
// post's buttons sit two levels below it), the worker's windows (stats, fire, transfer, hire list)
// closed, the stats window's sliders up to 100, the new worker's walk from the door, and the
// maintenance man's reception walk and a path to each stand, ending at the stand's repair spot.
// GraScene.Setup runs it before the wiring.
// The numbers are this build's own: the editor's values are not here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class StaffScene
{
    // The posts, in DzialPersonalny's order; each but the last has the stand of the same number.
    public static readonly string[] Posts = { "Stanowisko - rama", "Stanowisko - zawieszenie",
        "Stanowisko - silnik", "Stanowisko - tapicerka", "Stanowisko - karoseria", "Konserwator" };
    public const int Cards = 4;

    public static void Setup()
    {
        DzialPersonalny dp = Engine.FindAll<DzialPersonalny>().First();
        dp.zmienPosrednikaWaluta = Part("Zmien posrednika").GetComponent<Button>();
        dp.zmienPosrednikaWaluta.transform.GetChild(0).GetComponent<Text>().text = "5";
        dp.zatrudnijWaluta = Part("Zatrudnij za krysztaly");
        dp.zatrudnijWaluta.transform.GetChild(1).GetComponent<Text>().text = "10";
        dp.dzialZatrudnienie = Part("Zatrudnianie");
        dp.dzialZatrudnienie.SetActive(false);
        Statystyki stats = Engine.FindAll<Statystyki>().First();
        stats.statystyki = Part("Statystyki pracownika");
        stats.statystyki.SetActive(false);
        stats.jakosc = Slider("Jakosc");
        stats.szybkosc = Slider("Szybkosc");
        stats.wytrzymalosc = Slider("Wytrzymalosc");
        Engine.FindAll<Zwolnienie>().First().zwolnienie = Part("Zwolnienie");
        Engine.FindAll<Zwolnienie>().First().zwolnienie.SetActive(false);
        Engine.FindAll<Przeniesienie>().First().przeniesienie = Part("Przeniesienie");
        Engine.FindAll<Przeniesienie>().First().przeniesienie.SetActive(false);

        Stanowisko[] posts = Engine.FindAll<Stanowisko>().ToArray();
        Stand[] stands = Engine.FindAll<Stand>().ToArray();
        string[] columns = { "Rano", "Popoludnie", "Noc" };
        Transform[] grids = new Transform[columns.Length];
        for (int z = 0; z < columns.Length; z++)
        {
            grids[z] = new GameObject("Stanowiska").transform;
            grids[z].SetParent(new GameObject(columns[z]).transform);
        }
        dp.pracownikRectTransform = Engine.FindAll<Pracownik>().Select(card => (RectTransform)card.transform).ToArray();
        // The fourth candidate (the better roll) is hired for crystals: his hire button is the
        // panel's crystal hire button, the one that shows the crystal price.
        Pracownik crystalCard = Engine.FindAll<Pracownik>().Last();
        crystalCard.waluta = true;
        crystalCard.zatrudnij = dp.przyciskZatrudnijWaluta = dp.zatrudnijWaluta.GetComponent<Button>();
        PracownikAnimacja newWorker = Engine.FindAll<PracownikAnimacja>().First();
        newWorker.start = new GameObject("Nowy pracownik start");
        newWorker.koniec = new GameObject("Nowy pracownik koniec");
        newWorker.start.transform.position = newWorker.transform.position = new Vector3(-4, -2, 0);
        newWorker.koniec.transform.position = new Vector3(-1, -2, 0);
        List<Stanowisko> maintenance = new List<Stanowisko>();
        GameObject noStandYet = new GameObject("Brak stanowiska");
        noStandYet.SetActive(false);
        Stand asleep = noStandYet.AddComponent<Stand>();
        for (int i = 0; i < posts.Length; i++)
        {
            Stanowisko post = posts[i];
            int k = i % Posts.Length;
            post.nazwaStanowiska = Posts[k];
            post.zmiana = i / Posts.Length;
            post.zatrudnionyPracownik = post.zmiana;
            if (k < stands.Length)
            {
                post.stanowisko = stands[k];
            }
            else
            {
                maintenance.Add(post);
                post.stanowisko = asleep;
            }
            post.transform.SetParent(grids[post.zmiana]);
            for (int c = 0; c < 3; c++)
            {
                Part("Stanowisko czesc").transform.SetParent(post.transform);
            }
        }
        Konserwator konserwator = Engine.FindAll<Konserwator>().First();
        konserwator.stand = asleep;
        // The maintenance posts have no stand, nor has the maintenance man before his first walk.
        // The wiring would give an empty link a made-up one, so theirs holds a sleeping stand
        // until the scene is built, then is emptied.
        UnityAction<Scene, LoadSceneMode> noStand = null;
        noStand = (scene, mode) =>
        {
            SceneManager.sceneLoaded -= noStand;
            maintenance.ForEach(post => post.stanowisko = null);
            konserwator.stand = null;
            Object.DestroyImmediate(noStandYet);
        };
        SceneManager.sceneLoaded += noStand;

        konserwator.recepcjaStart = new GameObject("Recepcja start");
        konserwator.recepcjaKoniec = new GameObject("Recepcja koniec");
        konserwator.recepcjaKoniec.transform.position = new Vector3(1, 0, 0);
        konserwator.sciezki = new List<GameObject>();
        foreach (Stand stand in stands)
        {
            stand.miejsceKonserwatora = new GameObject("Miejsce konserwatora " + stand.standNumber);
            stand.miejsceKonserwatora.transform.position = new Vector3(stand.standNumber, 2, 0);
            GameObject path = new GameObject("Sciezka " + stand.standNumber);
            new GameObject("1").transform.SetParent(path.transform);
            new GameObject("2").transform.SetParent(path.transform);
            path.transform.GetChild(0).position = new Vector3(stand.standNumber, 1, 0);
            konserwator.sciezki.Add(path);
        }
    }

    // A stat slider: stats run from 0 to 100.
    private static Slider Slider(string name)
    {
        Slider slider = Part(name).GetComponent<Slider>();
        slider.maxValue = 100;
        return slider;
    }

    // A scene part made from a blank prefab, so it answers for its own parts (children, components).
    private static GameObject Part(string name)
    {
        return Object.Instantiate(Resources.Load<GameObject>(name));
    }
}
