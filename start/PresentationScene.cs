// The start's part of the Gra scene that the editor would hold for the tutorial, the achievements,
// the flying numbers and the rain: fifteen tutorial steps (step 11 with one object per stand), a
// picture for each of the 26 achievements, the flying number's three icons (gold, crystal, fans),
// and the rain's canvas (its parent, kept across scenes) with the drop it clones. The step objects
// and the drop start hidden. GraScene.Setup runs it before the wiring and Awake.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PresentationScene
{
    public static void Setup()
    {
        Samouczek samouczek = Engine.FindAll<Samouczek>().First();
        samouczek.tablicaTablic = new Tablica[15];
        for (int i = 0; i < samouczek.tablicaTablic.Length; i++)
        {
            samouczek.tablicaTablic[i] = new Tablica { tablica = new GameObject[i == 11 ? GraScene.Stands : 1] };
            for (int j = 0; j < samouczek.tablicaTablic[i].tablica.Length; j++)
            {
                samouczek.tablicaTablic[i].tablica[j] = HiddenPart("Samouczek " + i);
            }
        }
        Engine.FindAll<Osiagniecia>().First().zdjecia = Sprites(26);
        FlyingNumber liczba = Engine.AddSceneComponent<FlyingNumber>(HiddenPart("FlyingNumber"));
        liczba.icons = Sprites(3);
        Engine.FindAll<FlyingNumbersController>().First().template = liczba;
        // The rain object kept from an earlier load comes first; this scene's own is the last.
        Deszcz deszcz = Engine.FindAll<Deszcz>().Last();
        deszcz.transform.SetParent(new GameObject("Deszcz canvas").transform);
        HiddenPart("Kropla").transform.SetParent(deszcz.transform);
    }

    // A scene part made from a blank prefab, so it answers for its own parts (children, components).
    public static GameObject HiddenPart(string name)
    {
        GameObject part = Object.Instantiate(Resources.Load<GameObject>(name));
        part.SetActive(false);
        return part;
    }

    // Art is not here: blank sprites.
    private static List<Sprite> Sprites(int count)
    {
        return Enumerable.Range(0, count).Select(i => Resources.Load<Sprite>("blank")).ToList();
    }
}
