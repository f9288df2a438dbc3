// The start's part of the Gra scene that the editor would hold for the daily reward, the crystal
// shop, the tasks, the power-ups, the debug panel, the buyer and the prestige, bankruptcy and
// offline income popups: the daily reward window's six days (a checkmark, its background and a
// frame each, hidden) and three coin labels, the shop's six price labels and its permanent bonus
// cards, the task cards' car pictures (the parking car prefab), the power-ups' spots and
// inspector values, the debug panel's upgrade and money buttons and fields, the buyer (hidden
// until he comes) with his path, the popups closed and the offline income window's counters
// (six digit images each, sprites for 0 to 9). GraScene.Setup runs it before the wiring.
// The numbers are this build's own: the editor's values are not here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class BoostsScene
{
    public static void Setup()
    {
        CodzienneLogowanie daily = Engine.FindAll<CodzienneLogowanie>().First();
        daily.checkmarki = HiddenParts("Checkmark", 6);
        daily.checkmarkiTlo = HiddenParts("Checkmark tlo", 6);
        daily.ramki = HiddenParts("Ramka", 6);
        daily.nagrody = Texts("Nagroda", 3);

        KupKrysztaly shop = Engine.FindAll<KupKrysztaly>().First();
        shop.ceny = Texts("Cena", 6);
        shop.nieUdaloSiePolaczycZeSklepem = HiddenParts("Nie udalo sie polaczyc ze sklepem", 1)[0];
        shop.nieUdaloSieZakupicKrysztalow = HiddenParts("Nie udalo sie zakupic krysztalow", 1)[0];
        // The permanent bonus cards: each level saved under the card's name, the bonus per level.
        string[] bonuses = { "Ulepszenie stanowisk permanentne", "Siła tapnięć gracza permanentna",
            "Zmniejsz czas budowy permanentnie", "Ulepszenie magazynu permanentne",
            "Zmniejszenie ceny surowców permanentnie", "Szybsza sprzedaż permanentnie", "Więcej fanów z zadań permanentnie" };
        int[] perLevel = { 5, 1, 10, 10, 5, 10, 10 };
        for (int i = 0; i < bonuses.Length; i++)
        {
            Bonus card = Engine.AddSceneComponent<Bonus>(Object.Instantiate(Resources.Load<GameObject>("Bonus")));
            card.nazwa = bonuses[i];
            card.cenaPoczatkowa = 10;
            card.maksymalnyPoziom = 5;
            card.cenaRazyDwa = true;
            card.ilosc = perLevel[i];
        }

        // The three offer cards and the card of the task taken.
        ParkingCar car = Engine.FindAll<Parking>().First().carTemplate;
        Zadania tasks = Engine.FindAll<Zadania>().First();
        tasks.wszystkieZadania = Engine.FindAll<Zadanie>().ToList();
        tasks.wybraneZadanie = Engine.AddSceneComponent<Zadanie>(new GameObject("Wybrane zadanie"));
        foreach (Zadanie card in tasks.wszystkieZadania.Append(tasks.wybraneZadanie))
        {
            card.parkingCar = car;
        }

        PowerupsController powerups = Engine.FindAll<PowerupsController>().First();
        powerups.gnomePositions = Spots("Gnome spot", 3);
        powerups.kitePositions = Spots("Kite spot", 3);
        powerups.roePositions = Spots("Roe spot", 3);
        foreach (PlanePowerup plane in Engine.FindAll<PlanePowerup>())
        {
            plane.frequencyMin = 60;
            plane.frequencyMax = 180;
            plane.bonusGoldForTimeSec = 60;
        }
        foreach (GnomePowerup gnome in Engine.FindAll<GnomePowerup>())
        {
            gnome.frequencyMin = 120;
            gnome.frequencyMax = 300;
            gnome.bonusCrystals = 3;
        }
        foreach (KitePowerup kite in Engine.FindAll<KitePowerup>())
        {
            kite.frequencyMin = 120;
            kite.frequencyMax = 300;
            kite.kitePowerupType = KitePowerupType.MoreFans;
            kite.duration = 120;
            kite.bonusFactor = 0.8f;
        }
        foreach (RoePowerup roe in Engine.FindAll<RoePowerup>())
        {
            roe.frequencyMin = 120;
            roe.frequencyMax = 300;
            roe.roePowerupType = RoePowerupType.FasterCarsSelling;
            roe.duration = 120;
            roe.bonusFactor = 1.5f;
        }

        // The debug panel's upgrade button and its field for how many times, and its field for coins.
        new GameObject("Upgrade").AddComponent<Button>();
        new GameObject("Upgrade InputField").AddComponent<InputField>();
        new GameObject("Money InputField").AddComponent<InputField>();

        // The buyer shows up (and walks his path there and back) when his offer comes; a tap on
        // him brings the offer back unless the merchant's offer is open.
        Szejk buyer = Engine.FindAll<Szejk>().First();
        SzejkMouseDown tap = Engine.FindAll<SzejkMouseDown>().First();
        tap.mrchantPanel = Engine.FindAll<MerchantPanel>().First().gameObject;
        buyer.szejk = tap.gameObject;
        buyer.szejk.SetActive(false);
        buyer.sciezka = new GameObject("Sciezka szejka");
        foreach (Transform point in Spots("Punkt szejka", 3))
        {
            point.SetParent(buyer.sciezka.transform);
        }

        // Popups that open when their moment comes.
        Engine.FindAll<FactoryBuyer>().First().sellFactoryPanel = HiddenParts("Sprzedaj fabryke", 1)[0];
        Engine.FindAll<Bankrupt>().First().bankruptPopup = HiddenParts("Bankrut", 1)[0];
        OfflineIncomeCalculator offline = Engine.FindAll<OfflineIncomeCalculator>().First();
        offline.offlineIncomePanel = HiddenParts("Dochod offline", 1)[0];
        offline.offlineTimeCounter = Counter("Czas offline");
        offline.offlineIncomeCounter = Counter("Dochod");
        offline.offlineExpensesCounter = Counter("Wydatki");
        offline.offlineTotalCounter = Counter("Suma");
    }

    private static List<GameObject> HiddenParts(string name, int count)
    {
        List<GameObject> parts = new List<GameObject>();
        for (int i = 0; i < count; i++)
        {
            GameObject part = Object.Instantiate(Resources.Load<GameObject>(name));
            part.SetActive(false);
            parts.Add(part);
        }
        return parts;
    }

    private static Counter Counter(string name)
    {
        Counter counter = Engine.AddSceneComponent<Counter>(Object.Instantiate(Resources.Load<GameObject>(name)));
        counter.numbers = Enumerable.Range(0, 6).Select(i => counter.transform.GetChild(i).GetComponent<Image>()).ToList();
        counter.numbersSprites = Enumerable.Range(0, 10).Select(d => Resources.Load<Sprite>("Cyfra " + d)).ToList();
        return counter;
    }

    private static List<Text> Texts(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new GameObject(name).AddComponent<Text>()).ToList();
    }

    private static List<Transform> Spots(string name, int count)
    {
        List<Transform> spots = new List<Transform>();
        for (int i = 0; i < count; i++)
        {
            Transform spot = new GameObject(name + " " + i).transform;
            spot.position = new Vector3(-3f + 3f * i, 1f, 0f);
            spots.Add(spot);
        }
        return spots;
    }
}
