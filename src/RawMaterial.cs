/*
 * Holds one raw material's stock and prices, and runs buying and selling it against the shared
 * coin balance and storehouse capacity. Buy and Sell take the quantity from the storehouse panel
 * unless Buy is given one. They check funds, space or stock, move coins, change the quantity and
 * save through the storehouse. They then raise "RawMaterial:changed" with this material's number
 * so listeners can refresh. Prices go from the base price through PlayerPrefs reductions and the
 * powerup multiplier, then the upgrade-level discount.
 */
using UnityEngine;

public class RawMaterial : MonoBehaviour {

    public int number;
    public string materialName;
    public int price;
    public int quantity;

    public bool blocked = true;
    public StandQuickButtons standQuickButtons;

    /// <summary>
    /// Powerup price multiplier. It starts at 1 and is replaced by the value sent with
    /// "PowerupBonusesChanged:rawMaterialsPrice".
    /// </summary>
    private float kn = 1f;

    #region Economy

    /// <summary>
    /// Compares the total discounted cost of the whole order, not the unit price, against the
    /// current coin balance.
    /// </summary>
    bool gotEnoughMoney(int howMuch) {
        return DiscountedBuyPrice * howMuch <= Gra.instancja.PobierzMonety();
    }
    /// <summary>
    /// Upgrade bonus capacity adds to the base capacity. An order that exactly fills the storehouse
    /// is allowed.
    /// </summary>
    bool gotEnoughPlace(int howMuch) {
        int capacityUsed = Storehouse.Instance.GetCapacityUsed();
        int capacity = Storehouse.Instance.capacity + Bonusy.instancja.DodajUlepszenieMagazynu();

        return capacityUsed + howMuch <= capacity;
    }

    public void Sell() {
        int _quantity = StorehousePanel.Instance.selectedQuantity;

        // Selling more than is held is refused with an event, so Subtract below never hits its
        // silent early return here.
        if (_quantity > quantity) {
            EventManager.TriggerEvent("Storehouse:notEnoughMaterialsToSell");
            return;
        }

        SoundManager.Instance.PlayMaterialSold();

        // Coins are credited before the stock is reduced.
        int cost = DiscountedSellPrice * _quantity;
        Gra.instancja.DodajMonety(cost, false, true);

        Subtract(_quantity);
        EventManager.TriggerEvent("RawMaterial:changed", number);
        AnimacjaPlatnosci.instancja.WlaczAnimacje(Gra.instancja.FormatujKwote(cost), Color.green, true);

    }

    /// <summary>
    /// Replacing kn changes GetPrice and every price derived from it, so the change event lets
    /// views recompute their labels.
    /// </summary>
    private void onBonusChanged(float bonus) {
        kn = bonus;
        EventManager.TriggerEvent("RawMaterial:changed", number);
    }

    private void Start() {
        EventManager.AddListenerFloat("PowerupBonusesChanged:rawMaterialsPrice", onBonusChanged);
    }

    #endregion

    #region Storage

    void add(int howMuch) {
        quantity += howMuch;
        save();
    }

    public void Subtract(int howMuch) {
        // A request larger than the stock does nothing and reports nothing, and it does not save.
        if ( howMuch > quantity ) {
            return;
        }

        quantity -= howMuch;
        save();
    }

    void save() {
        Storehouse.Instance.Save();
    }

    #endregion

    private int DiscountedSellPrice
    {
        get
        {
            int Dodatek = SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Tańsze surowce");
            // The factor is 1.05 minus 0.05 per upgrade level: level 0 gives 105% of SellPrice,
            // level 1 gives 100% and level 3 gives 90%.
            return Mathf.RoundToInt((1.05f * SellPrice - 0.05f * Dodatek * SellPrice));
        }
    }

    public int DiscountedBuyPrice
    {
        get
        {
            int poziom = SpolkaUlepszenia.instancja.PobierzPoziomUlepszenia("Tańsze surowce");
            return Mathf.RoundToInt((1.05f * GetPrice() - 0.05f * poziom * GetPrice()));
        }
    }

    public int GetPrice() {
        // Each PlayerPrefs reduction point takes 5% off before kn is applied. For example, price
        // 100 with two points and kn 1 gives 90, so SellPrice is 63 and level 1 gives a buy price
        // of 90.
        return System.Convert.ToInt32((price * ZmniejszenieCenySurowcow()) * kn);
    }

    private float ZmniejszenieCenySurowcow() {
        return 1f - (PlayerPrefs.GetInt("Zmniejszenie ceny surowców", 0) + PlayerPrefs.GetInt("Zmniejszenie ceny surowców permanentnie", 0)) * 0.05f;
    }

    public int SellPrice {
        get {
            return Mathf.RoundToInt(GetPrice() * 0.7f);
        }
    }

    /// <summary>
    /// A zero _quantity means the panel's selected quantity is used. When given, play is the UI
    /// object that pulses after a successful purchase.
    /// </summary>
    public void Buy(GameObject play = null, int _quantity = 0) {

        if (_quantity == 0) {
            _quantity = StorehousePanel.Instance.selectedQuantity;
        }

        // Money is checked before space, so only one failure event fires even when both checks
        // would fail.
        if (!gotEnoughMoney(_quantity)) {
            EventManager.TriggerEvent("Storehouse:notEnoughMoney");
        }
        else if (!gotEnoughPlace(_quantity)) {
            EventManager.TriggerEvent("Storehouse:notEnoughPlace");
        }
        else {

            SoundManager.Instance.PlayMaterialBought();

            int cost = DiscountedBuyPrice * _quantity;
            Gra.instancja.Zaplac(cost, false);

            add(_quantity);
            Storehouse.Instance.GetCapacityUsed();

            EventManager.TriggerEvent("RawMaterial:changed", number);
            standQuickButtons.Wylacz();

            AnimacjaPlatnosci.instancja.WlaczAnimacje(Gra.instancja.FormatujKwote(cost), Color.red, true);

            if(WozekWidlowy.instancja.MoznaWlaczycAnimacje()) {
                WozekWidlowy.instancja.RozpocznijJazde();
            }

            // The pulse component is added only once and reused on later purchases.
            if (play != null && play.GetComponent<PulsowanieTekst>() == null) {
                PulsowanieTekst pulsowanieTekst = play.AddComponent<PulsowanieTekst>();
                pulsowanieTekst.RozpocznijPulsowanieWaluta(2);
            }
            else if (play != null) {
                play.GetComponent<PulsowanieTekst>().RozpocznijPulsowanieWaluta(2);
            } 

        }
    }
}
