/*
 * Listens for gold-amount events and, after a short delay, plays a sound and shows a bankruptcy
 * popup when the player has no storehouse stock, no subassemblies, no parked cars, and less gold
 * than the cheapest raw material. Updates that arrive during the delay are merged into one check
 * that uses the latest amount. StartOver resets the game while keeping the nick and company name.
 */
using UnityEngine;
using UnityEngine.Analytics;
using ScottGarland ;
using UnityEngine.Events;

public class Bankrupt : MonoBehaviour
{
    public GameObject bankruptPopup;

    BigInteger currentGold;
    /// <summary>
    /// Set while a delayed check is pending; later calls then only overwrite currentGold, so the
    /// single check sees the newest amount.
    /// </summary>
    bool checkIsActive;


    public static Bankrupt instancja;

    void Start()
    {

        EventManager.AddListenerBigInteger("coinsAmountUpdated", onGoldAmountUpdated);


        instancja = this;

    }

    private void onGoldAmountUpdated(BigInteger gold)
    {
        BankruptcyCheck(gold);
    }

    public void BankruptcyCheck(BigInteger gold)
    {
        if (Gra.instancja.nick  == ""){
            return;
        }
        currentGold = gold;
        if (checkIsActive)
            return;
        checkIsActive = true;
        // Invoke finds the method by its name string, so renaming _bankruptcyCheck silently stops
        // the check.
        Invoke("_bankruptcyCheck", 0.1f);
    }


    public void BankruptcyCheck()
    {
        BankruptcyCheck(Gra.instancja.Monety);
    }


    private void _bankruptcyCheck()
    {
        if (isBankrupt(currentGold))
        {
            SoundManager.Instance.PlayBankrupt();
            bankruptPopup.SetActive(true);
        }
        checkIsActive = false;
    }

    private bool isBankrupt(BigInteger gold)
    {
        if (Storehouse.Instance.capacityUsed > 0)
        {
            return false;
        }
        if (Subassemblies.Instance.subassemblies.Count > 0)
        {
            return false;
        }
        int lowestStorehousePrice = Storehouse.Instance.GetMinimalRawMaterialPrice();
        // With gold 40 and a cheapest price of 50, the parked-car count decides; with gold 50 the
        // player is not bankrupt.
        if (gold >= lowestStorehousePrice)
        {
            return false;
        }
        return Parking.Instance.GetParkingCarsNumber() == 0;
    }


    public void StartOver()
    {
        string nick = PlayerPrefs.GetString("Nick");
        // The nick and the company name are read before the reset and written back afterwards, so
        // they survive restarting; the game is marked begun, as the reset has set it up.
        string company = PlayerPrefs.GetString("Spolka");

        Gra.instancja.ResetujGre(false, true);

        //analitycs
        if (FunkcjeUnityAnalytics.instancja.WybudowanoOstatnieStanowisko())
        {
            Analytics.CustomEvent("Zbankrutował lub użył guzika \"Zacznij od nowa\"");
        }

        PlayerPrefs.SetString("Nick", nick);
        PlayerPrefs.SetInt("Gre rozpoczeto", 1);
        PlayerPrefs.SetString("Spolka", company);
        // Poczta reports the player's own bankruptcy on the next start.
        PlayerPrefs.SetString("Zbankrutowal", "tak");

        PlayerPrefsManager.Save();
    }
}
