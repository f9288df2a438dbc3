// The start: plays the engine's part. It registers each scene the game loads by name with the
// components that scene holds, loads the first scene (Wczytywanie) and runs frames until the game
// calls Application.Quit or the frame limit is reached.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    // The scenes and the components each holds; the rest of a scene is blank wiring.
    public static void RegisterScenes()
    {
        Engine.RegisterScene("Wczytywanie", typeof(LoadGame));
        // Opcje comes first: Nick.Start reads Opcje.instnacja, which Opcje sets in its Start (the
        // game's script execution order).
        Engine.RegisterScene("Nick",
            typeof(Opcje), typeof(Nick), typeof(Kraj), typeof(Gra), typeof(Tlumaczenia),
            typeof(SoundManager), typeof(BrakInternetu), typeof(PlayerPrefsManager),
            typeof(EventManager));
        Engine.RegisterSceneSetup("Nick", WindowsScene.SetupNick);
        // Wojna first: its Start only sets Wojna.instancja, which Gra.Start reads for a player
        // with a country. Gra next: its Start sets Gra.instancja and the server address that the
        // other Starts read (the game's script execution order puts them first).
        // GraScene.cs adds the parts that come more than once (stands, raw materials, car models)
        // and the scene's inspector values. Opcje and Tlumaczenia come next: the other Starts ask
        // them for the language and the texts.
        Engine.RegisterScene("Gra", GraScene.WithRepeated(typeof(Wojna), typeof(Gra), typeof(Opcje), typeof(Tlumaczenia),
            // Samochody and PanelLiczniki next: their Starts set Samochody.instancja and
            // PanelLiczniki.instancja, which the production line's Initialize (from
            // GameDataStore.Start) reads.
            typeof(Samochody), typeof(PanelLiczniki),
            typeof(AnimacjaOkien), typeof(AnimacjaPlatnosci), typeof(Bankrupt), typeof(Bonusy),
            typeof(BrakInternetu), typeof(BuildStandPanel), typeof(BuildingsAppearanceController),
            typeof(CarSeller), typeof(CodzienneLogowanie), typeof(DebugPanel), typeof(Deszcz), typeof(DolaczenieDoSpolki),
            typeof(DzialPersonalny), typeof(EventManager), typeof(FactoryBuyer), typeof(FinalStand),
            typeof(FlyingNumbersController), typeof(FunkcjeUnityAnalytics), typeof(GameDataStore),
            typeof(GameSpeedController), typeof(Konserwator), typeof(Kraj),
            typeof(KupKrysztaly), typeof(ListaSpolek), typeof(MapPanel), typeof(Menu),
            typeof(Merchant), typeof(Minigra), typeof(Nick), typeof(OfflineIncomeCalculator),
            typeof(OpisSpolki), typeof(Osiagniecia), typeof(Parking), typeof(ParkingDriver),
            typeof(PlayerPrefsManager), typeof(Poczta), typeof(PowerupBonuses),
            typeof(PowerupsController), typeof(ProductionController), typeof(PrzejmowanieSpolki),
            typeof(Przeniesienie), typeof(Zwolnienie), typeof(PracownikAnimacja), typeof(QC), typeof(RangaGracza), typeof(Ranking),
            typeof(Reklamy), typeof(RejestracjaSpolki), typeof(RoutesTracer), typeof(RozwiazywanieSpolki),
            typeof(Samouczek), typeof(SoundManager), typeof(Spolka), typeof(SpolkaCzat),
            typeof(SpolkaListaCzlonkow), typeof(SpolkaUlepszenia), typeof(SpolkaZadania),
            typeof(Statystyki), typeof(Storehouse), typeof(StorehousePanel), typeof(Subassemblies),
            typeof(Szejk), typeof(SzejkMouseDown), typeof(Ulepszenia), typeof(UpgradeStandPanel),
            // The debug panel, the three task offer cards (Zadania.wszystkieZadania) and the
            // power-ups (PowerupsController's lists).
            typeof(UsunWszystkieInformacjeGracza), typeof(Zadanie), typeof(Zadanie), typeof(Zadanie),
            typeof(PlanePowerup), typeof(GnomePowerup), typeof(KitePowerup), typeof(RoePowerup),
            typeof(WczorajszeZadania), typeof(WozekWidlowy), typeof(WyjscieZeSpolki), typeof(WymaganiaSpolki),
            typeof(WyrzucanieGracza), typeof(Zadania), typeof(ZapiszBlad),
            typeof(ZmianyUstawienKamery), typeof(AnimacjaSprzedazy), typeof(DzwiekPrzycisk), typeof(StartGry),
            typeof(WczytajKomponent), typeof(WczytajSprite), typeof(ZmienSkalePanelu), typeof(ZmienSzerokoscPanelu)));
        Engine.RegisterSceneSetup("Gra", GraScene.Setup);
    }

    public static int Main(string[] args)
    {
        int maxFrames = args.Length > 0 ? int.Parse(args[0]) : 600;
        RegisterScenes();
        SceneManager.LoadScene("Wczytywanie");
        string scene = null;
        int frames = 0;
        while (frames < maxFrames && !Engine.QuitRequested)
        {
            frames += Engine.Run(1);
            string now = SceneManager.GetActiveScene().name;
            if (now != scene)
            {
                Console.WriteLine("[start] frame " + frames + ": scene " + now);
                scene = now;
            }
        }
        Console.WriteLine(Engine.QuitRequested
            ? "[start] the game asked to quit after " + frames + " frames, in scene " + scene
            : "[start] stopped at the frame limit (" + frames + " frames), in scene " + scene);
        return 0;
    }
}
