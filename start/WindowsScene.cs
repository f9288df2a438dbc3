// The start's part of the Gra scene that the editor would hold for its windows: each starts
// closed, and the game opens it when its moment comes. Closed by their object: the no-connection,
// nick and country windows, mail, calendar, ranking, tasks, the company window's backdrop and its
// tabs (chat, tasks, options; the minigame's is CompanyScene's) and its search warning, the
// takeover ballot and its results, the fan war and its results, the map panel, the tutorial hint
// and the merchant's panel. Closed by their canvas group (alpha 0, no taps): the cars, bonus shop,
// staff and achievements windows, and the storehouse panel (its Awake hides it), which the menu's
// button opens. The fan war's menu animation starts off. GraScene.Setup runs it before the
// wiring; the Nick scene's setup is SetupNick.
using System.Linq;
using UnityEngine;

public static class WindowsScene
{
    // The no-connection, nick and country windows, which the Nick scene holds too.
    public static void SetupNick()
    {
        Engine.FindAll<BrakInternetu>().First().okno = PresentationScene.HiddenPart("Brak internetu");
        Engine.FindAll<Nick>().First().nick = PresentationScene.HiddenPart("Nick");
        Engine.FindAll<Gra>().First().wybierzKrajOkno = PresentationScene.HiddenPart("Wybierz kraj");
    }

    public static void Setup()
    {
        SetupNick();
        Engine.FindAll<Poczta>().First().pocztaGameobject = PresentationScene.HiddenPart("Poczta");
        Engine.FindAll<CodzienneLogowanie>().First().oknoCodzienneLogowanie = PresentationScene.HiddenPart("Codzienne logowanie");
        Engine.FindAll<Ranking>().First().ranking = PresentationScene.HiddenPart("Ranking");
        Engine.FindAll<Zadania>().First().zadaniaGameObject = PresentationScene.HiddenPart("Zadania");

        Spolka spolka = Engine.FindAll<Spolka>().First();
        spolka.czat = PresentationScene.HiddenPart("Czat spolki");
        spolka.opcje = PresentationScene.HiddenPart("Opcje spolki");
        spolka.zadania = PresentationScene.HiddenPart("Zadania spolki");
        Engine.FindAll<SpolkaZadania>().First().zadania = spolka.zadania;
        spolka.minigra = Engine.FindAll<Minigra>().First().minigra;
        Engine.FindAll<SpolkaListaCzlonkow>().First().tloSpolki = PresentationScene.HiddenPart("Tlo spolki");
        Engine.FindAll<ListaSpolek>().First().InformacjaZaKrotkieSzukaneSlowo = PresentationScene.HiddenPart("Za krotkie szukane slowo");

        PrzejmowanieSpolki przejmowanie = Engine.FindAll<PrzejmowanieSpolki>().First();
        przejmowanie.przejmowanieSpolki = PresentationScene.HiddenPart("Przejmowanie spolki");
        przejmowanie.wynikiGlosowania = PresentationScene.HiddenPart("Wyniki glosowania");
        Wojna wojna = Engine.FindAll<Wojna>().First();
        wojna.wojna = PresentationScene.HiddenPart("Wojna");
        wojna.wynikiPojedynkuFanow = PresentationScene.HiddenPart("Wyniki pojedynku fanow");
        wojna.wojnaMenuAnimator = Object.Instantiate(Resources.Load<GameObject>("Wojna przycisk")).GetComponent<Animator>();
        wojna.wojnaMenuAnimator.enabled = false;
        Engine.FindAll<MapPanel>().First().notImplementedPanel = PresentationScene.HiddenPart("Mapa");
        Engine.FindAll<Samouczek>().First().opisZakladek = PresentationScene.HiddenPart("Opis zakladki");
        Engine.FindAll<MerchantPanel>().First().gameObject.SetActive(false);

        Engine.FindAll<Samochody>().First().samochody = Unseen("Samochody");
        Engine.FindAll<Bonusy>().First().oknoBonusy = Unseen("Bonusy").gameObject;
        DzialPersonalny dzialPersonalny = Engine.FindAll<DzialPersonalny>().First();
        dzialPersonalny.tlo = Unseen("Dzial personalny tlo");
        dzialPersonalny.tlo.transform.SetParent(Object.Instantiate(Resources.Load<GameObject>("Dzial personalny okno")).transform);
        dzialPersonalny.dzialStanowiska = Unseen("Dzial personalny");
        Engine.FindAll<Osiagniecia>().First().osiagnieciaCanvasGroup = Unseen("Osiagniecia");
        StorehousePanel magazyn = Engine.FindAll<StorehousePanel>().First();
        magazyn.canvasGroup = magazyn.gameObject.AddComponent<CanvasGroup>();
        Engine.FindAll<Menu>().First().storehousePanel = magazyn.gameObject;
    }

    // A window shown through its canvas group, made from a blank prefab: unseen and taking no taps.
    private static CanvasGroup Unseen(string name)
    {
        CanvasGroup group = Object.Instantiate(Resources.Load<GameObject>(name)).GetComponent<CanvasGroup>();
        group.alpha = 0;
        group.blocksRaycasts = false;
        return group;
    }
}
