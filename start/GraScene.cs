// The start's part of the Gra scene that the editor would hold: the inspector values of the
// production line (five stands, five raw materials), the parking's waypoints and spots, the
// prefabs' parts (body and parking car), the sixteen car models, the forklift's way and the
// panels. The engine runs Setup when the scene is built, after its components are made and
// before the wiring fills the fields left null and before Awake (Engine.RegisterSceneSetup).
// The numbers are this build's own: the editor's values are not here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GraScene
{
    public const int Stands = 5;
    public const int RawMaterials = 5;
    public const int CarModels = 16;
    public static readonly string[] ModelUpgrades = { "Wartość samochodu poziom", "Dopracowanie projektu poziom",
        "Czas budowy samochodu poziom" };

    // The scene's component types, with those that come more than once added.
    public static System.Type[] WithRepeated(params System.Type[] singles)
    {
        List<System.Type> types = new List<System.Type>(singles);
        types.AddRange(Enumerable.Repeat(typeof(Stand), Stands));
        types.AddRange(Enumerable.Repeat(typeof(RawMaterial), RawMaterials));
        types.AddRange(Enumerable.Repeat(typeof(RawMaterialView), RawMaterials));
        types.AddRange(Enumerable.Repeat(typeof(Samochod), CarModels));
        // The upgrade panels of the storehouse and the parking, and the merchant's offer.
        types.AddRange(new[] { typeof(UpgradeStorehousePanel), typeof(UpgradeParkingPanel), typeof(MerchantPanel) });
        // The car models' upgrade tiles and each model's line on the parking tab.
        types.AddRange(Enumerable.Repeat(typeof(Ulepszenie), ModelUpgrades.Length));
        types.AddRange(Enumerable.Repeat(typeof(SamochodNaParkingu), CarModels));
        // The HR panel: a post for each workstation and shift, and the four candidate cards.
        types.AddRange(Enumerable.Repeat(typeof(Stanowisko), StaffScene.Posts.Length * 3));
        types.AddRange(Enumerable.Repeat(typeof(Pracownik), StaffScene.Cards));
        return types.ToArray();
    }

    public static void Setup()
    {
        // Panels start hidden; the game shows them.
        Engine.FindAll<BuildStandPanel>().First().gameObject.SetActive(false);
        Engine.FindAll<UpgradeStandPanel>().First().gameObject.SetActive(false);

        // The stands, each with its look, its repair button and the quick-buy buttons of its raw
        // material (stand n uses material n); the storehouse panel's views of the materials.
        int[] standPrices = { 100, 1000, 5000, 20000, 50000 };
        int[] buildingTimes = { 10, 60, 300, 900, 1800 };
        int[] materialPrices = { 10, 20, 40, 80, 160 };
        Stand[] stands = Engine.FindAll<Stand>().ToArray();
        RawMaterial[] materials = Engine.FindAll<RawMaterial>().ToArray();
        RawMaterialView[] views = Engine.FindAll<RawMaterialView>().ToArray();
        for (int n = 1; n <= Stands; n++)
        {
            Stand stand = stands[n - 1];
            stand.standNumber = n;
            stand.standName = "Stand " + n;
            stand.state = States.StandState.Hidden;
            stand.price = standPrices[n - 1];
            stand.buildingTimeSec = buildingTimes[n - 1];
            stand.maxLevel = 20;
            stand.accuracy = 40;
            stand.accuracyAddedAfterUpgrade = 5;
            stand.durabilityMin = 100;
            stand.durabilityMinAddedAfterUpgrade = 20;
            stand.appearance = Engine.AddSceneComponent<StandAppearance>(stand.gameObject);
            stand.repairButton = Engine.AddSceneComponent<RepairButton>(stand.transform.Find("RepairButton").gameObject);
            stand.repairButton.stand = stand;
            stand.repairButton.clicksToRepair = 5;
            stand.appearance.repairButton = stand.repairButton;

            RawMaterial material = materials[n - 1];
            material.number = n;
            material.materialName = "Material " + n;
            material.price = materialPrices[n - 1];
            material.standQuickButtons = Engine.AddSceneComponent<StandQuickButtons>(stand.transform.Find("QuickButtons").gameObject);
            material.standQuickButtons.rawMaterial = material;
            stand.appearance.quickButtons = material.standQuickButtons;
            views[n - 1].rawMaterial = material;
            views[n - 1].number = n;
            views[n - 1].materialName = material.materialName;
        }
        Engine.FindAll<RepairButton>().ToList().ForEach(b => b.gameObject.SetActive(false));
        Engine.FindAll<StandQuickButtons>().ToList().ForEach(b => b.gameObject.SetActive(false));

        Storehouse storehouse = Engine.FindAll<Storehouse>().First();
        storehouse.state = States.StorehouseState.Ready;
        storehouse.capacity = 100;
        storehouse.maxLevel = 30;
        storehouse.timeOfPreparingRawMaterial = 2f;

        FinalStand finalStand = Engine.FindAll<FinalStand>().First();
        finalStand.carRevisionTimeSec = 5;
        Engine.FindAll<QC>().First().ostatnieStanowisko = stands[Stands - 1];
        // The forklift drives from the storehouse to the line and back.
        WozekWidlowy forklift = Engine.FindAll<WozekWidlowy>().First();
        forklift.start = new GameObject("Wozek start");
        forklift.koniec = new GameObject("Wozek koniec");
        forklift.koniec.transform.position = new Vector3(10f, 0f, 0f);

        // The parking's waypoints: the way in, the spots, the way out and the underground.
        ParkingDriver driver = Engine.FindAll<ParkingDriver>().First();
        driver._waypoints = new List<Waypoint>();
        driver._parkingSpots = new List<Waypoint>();
        List<string> ids = new List<string> { "init", "pass", "entrance", "exit", "halfway_exit",
            "underground_turn_1", "underground_turn_2", "underground_turn_2_0", "underground_turn_2_1",
            "underground_turn_2_2", "underground_turn_3", "underground_turn_4", "underground_turn_5",
            "underground_turn_5_1", "underground_turn_6", "underground_turn_7" };
        for (int i = 0; i <= 23; i++)
        {
            ids.Add("waypoint" + i.ToString().PadLeft(2, '0'));
        }
        foreach (string id in ids)
        {
            driver._waypoints.Add(NewWaypoint(id));
        }
        Parking parking = Engine.FindAll<Parking>().First();
        parking.parkingSpotsNumber = 8;
        parking.progressbar = Engine.AddSceneComponent<FlatProgressbar>(parking.transform.Find("Progressbar").gameObject);
        parking.progressbar.fillSprites = Sprites(2);
        parking.progressbar.buttonSprites = Sprites(2);
        // The parking's look: one main graphic per stage (IndeksGrafik gives stages 0 to 11),
        // blank parts of the main graphics.
        parking.appearance = Engine.AddSceneComponent<ParkingAppearance>(parking.transform.Find("Appearance").gameObject);
        parking.appearance.mainGraphicsContainer = parking.appearance.transform.Find("Main graphics").gameObject;
        parking.appearance.parkingGraphics = new List<GameObject>();
        for (int i = 0; i <= 11; i++)
        {
            parking.appearance.parkingGraphics.Add(parking.appearance.mainGraphicsContainer.transform.Find("Stage " + i).gameObject);
        }
        for (int i = 1; i <= parking.maxNumberOfExternalParkingSpots; i++)
        {
            Waypoint spot = NewWaypoint("parkingSpot" + i.ToString().PadLeft(2, '0'));
            spot.isParkingSpot = true;
            spot.parkingSpotNumber = i;
            spot.sortingIndex = i;
            driver._parkingSpots.Add(spot);
        }
        driver.awayWaypoint = NewWaypoint("away");
        driver.undergroundParkingSpot = NewWaypoint("underground");
        driver.undergroundParkingSpot.isParkingSpot = true;
        driver.undergroundParkingSpot.isUndergroundParkingSpot = true;

        // The prefabs (inactive): a parking car starts at "init" and has a sprite set per model;
        // a body runs along ten waypoints (stands at 1, 3, 4, 5, 7, the final stand at 8, away
        // at 9). Both show the sale's flying number.
        GameObject carPrefab = new GameObject("ParkingCar");
        ParkingCar car = Engine.AddSceneComponent<ParkingCar>(carPrefab, false);
        Engine.AddSceneComponent<AnimacjaSprzedazy>(carPrefab, false);
        carPrefab.SetActive(false);
        car.sourceWaypoint = driver._waypoints[0];
        car.sprites = new TablicaSprite[CarModels];
        for (int i = 0; i < CarModels; i++)
        {
            car.sprites[i] = new TablicaSprite { tablica = new Sprite[] { Sprite(), Sprite(), Sprite() } };
        }
        parking.carTemplate = car;
        foreach (Zadanie offer in Engine.FindAll<Zadanie>())
        {
            offer.parkingCar = car;
        }
        GameObject bodyPrefab = new GameObject("Subassembly");
        Subassembly body = Engine.AddSceneComponent<Subassembly>(bodyPrefab, false);
        Engine.AddSceneComponent<AnimacjaSprzedazy>(bodyPrefab, false);
        bodyPrefab.SetActive(false);
        body.waypoints = new List<Transform>();
        for (int i = 0; i < 10; i++)
        {
            body.waypoints.Add(new GameObject("Body waypoint " + i).transform);
        }
        body.frontSprites = Sprites(5);
        body.sideSprites = Sprites(5);
        body.backSprites = Sprites(5);
        body.parkingCar = car;
        Engine.FindAll<Subassemblies>().First().subassemblyTemplate = body;
        // Until the line makes a body, the newest body the model choice reads is the prefab.
        Engine.FindAll<Samochody>().First().ostatniSubassembly = body;

        // The car models: each its number (0 for the first, Compact), five material amounts
        // (Samochody.Start fills them), the first stand for the model choice; the first is
        // discovered from the start of a game.
        SamochodNaParkingu[] parked = Engine.FindAll<SamochodNaParkingu>().ToArray();
        int m = 0;
        foreach (Samochod model in Engine.FindAll<Samochod>())
        {
            model.samochodIdNumber = m;
            model.samochodOdkrytyNaPoczatkuGry = m == 0;
            model.iloscSurowcowStart = new List<int> { 0, 0, 0, 0, 0 };
            model.stand1 = stands[0];
            model.samochodNaParkingu = parked[m];
            parked[m].samochod = model;
            m++;
        }
        Ulepszenie[] upgrades = Engine.FindAll<Ulepszenie>().ToArray();
        for (int i = 0; i < ModelUpgrades.Length; i++)
        {
            upgrades[i].nazwa = ModelUpgrades[i];
        }

        // The HR panel (StaffScene.cs).
        StaffScene.Setup();

        // The tutorial, achievements, flying numbers and rain (PresentationScene.cs).
        PresentationScene.Setup();

        // The company panels' price label and upgrade rows (CompanyScene.cs).
        CompanyScene.Setup();

        // The daily reward, shop, tasks, power-ups and popups (BoostsScene.cs).
        BoostsScene.Setup();

        // The fan war's and the ranking's flags (WarScene.cs).
        WarScene.Setup();

        // The windows, closed (WindowsScene.cs).
        WindowsScene.Setup();
    }

    private static Waypoint NewWaypoint(string id)
    {
        Waypoint waypoint = new GameObject(id).AddComponent<Waypoint>();
        waypoint.id = id;
        return waypoint;
    }

    private static List<Sprite> Sprites(int count)
    {
        List<Sprite> sprites = new List<Sprite>();
        for (int i = 0; i < count; i++)
        {
            sprites.Add(Sprite());
        }
        return sprites;
    }

    // Art is not here: a blank sprite.
    private static Sprite Sprite()
    {
        return Resources.Load<Sprite>("blank");
    }
}
