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
        Engine.RegisterScene("Nick",
            typeof(Nick), typeof(Kraj), typeof(Gra), typeof(Tlumaczenia), typeof(Opcje),
            typeof(SoundManager), typeof(BrakInternetu));
        Engine.RegisterScene("Gra",
            typeof(AnimacjaOkien), typeof(AnimacjaPlatnosci), typeof(Bankrupt), typeof(Bonusy),
            typeof(BrakInternetu), typeof(BuildStandPanel), typeof(BuildingsAppearanceController),
            typeof(CarSeller), typeof(CodzienneLogowanie), typeof(DebugPanel), typeof(Deszcz),
            typeof(DzialPersonalny), typeof(FactoryBuyer), typeof(FinalStand),
            typeof(FlyingNumbersController), typeof(FunkcjeUnityAnalytics), typeof(GameDataStore),
            typeof(GameSpeedController), typeof(Gra), typeof(Konserwator), typeof(Kraj),
            typeof(KupKrysztaly), typeof(ListaSpolek), typeof(MapPanel), typeof(Menu),
            typeof(Merchant), typeof(Nick), typeof(OfflineIncomeCalculator), typeof(Opcje),
            typeof(Osiagniecia), typeof(PanelLiczniki), typeof(Parking), typeof(ParkingDriver),
            typeof(PlayerPrefsManager), typeof(Poczta), typeof(PowerupBonuses),
            typeof(PowerupsController), typeof(ProductionController), typeof(PrzejmowanieSpolki),
            typeof(Przeniesienie), typeof(QC), typeof(RangaGracza), typeof(Ranking),
            typeof(Reklamy), typeof(RoutesTracer), typeof(RozwiazywanieSpolki), typeof(Samochody),
            typeof(Samouczek), typeof(SoundManager), typeof(Spolka), typeof(SpolkaCzat),
            typeof(SpolkaListaCzlonkow), typeof(SpolkaUlepszenia), typeof(SpolkaZadania),
            typeof(Statystyki), typeof(Storehouse), typeof(StorehousePanel), typeof(Subassemblies),
            typeof(Szejk), typeof(Tlumaczenia), typeof(Ulepszenia), typeof(UpgradeStandPanel),
            typeof(WczorajszeZadania), typeof(Wojna), typeof(WozekWidlowy), typeof(WyjscieZeSpolki),
            typeof(WyrzucanieGracza), typeof(Zadania), typeof(ZapiszBlad),
            typeof(ZmianyUstawienKamery));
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
