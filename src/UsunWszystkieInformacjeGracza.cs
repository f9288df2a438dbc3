using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;


public class UsunWszystkieInformacjeGracza : MonoBehaviour
{
  public Text przyspieszenie;

  /// <summary>
  /// The two flags change meaning between buttons. Keep their order when copying these calls.
  /// </summary>
  public void AddCoins_115()
  {
    Gra.instancja.DodajMonety(115, false, true);
  }
  public void DodajBardzoDuzoFanow()
  {
    PanelLiczniki.instancja.DodajFanow(1000000000);
  }
  public void AddCoins_69()
  {
    Gra.instancja.DodajMonety(69, true, false);
  }
  public void UsunNick2()
  {
    PlayerPrefs.DeleteKey("Minivan");
    PlayerPrefsManager.Save();
  }
#if OBFUSCATOR_COPIES
  public void AddCoins_47()
  {
    Gra.instancja.AddCurrency(47, false, false);
  }
#endif
  /// <summary>
  /// The amount comes from the UI event's argument, so its sign and size are whatever the button is
  /// set to send.
  /// </summary>
  public void ZmniejszRestCrystals(int howMuch)
  {
    Gra.instancja.ZaplacKrysztalami(howMuch);
  }
#if OBFUSCATOR_COPIES
  /// <summary>
  /// Removes one key and then calls the manager's claim cleanup. UsunUlepszenie and
  /// UsunBonusSprzedazy follow the same two steps.
  /// </summary>
  public void UsunWalki()
  {
    PlayerPrefs.DeleteKey("wylaczonaMuzyka");
    PlayerPrefsManager.UsunClaimDlaZadaneKey2();
  }
#endif
  private void pokazPrzycisk()
  {
    this.gameObject.SetActive(true);
  }
  public void UpgradeIncomePlayerPref()
  {
    StartCoroutine(Ulepsz());
  }
  private void UkryjPrzycisk()
  {
    this.gameObject.SetActive(false);
  }
  public void DodajZloto()
  {
    Gra.instancja.DodajMonety(10000, false, true);
  }
  public void DodajFanow2()
  {
    PanelLiczniki.instancja.DodajFanow(197);
  }
  /// <summary>
  /// Reloads the active scene by name. All RestartujGre variants do exactly this.
  /// </summary>
  public void RestartujGre2()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
  private void ObserwujPrzycisk()
  {
    this.gameObject.SetActive(true);
  }
  /// <summary>
  /// Each pass waits half a second before finishing upgrades, so a count of 4 takes about 2
  /// seconds. The button stays non-interactable for the whole run so presses cannot start
  /// overlapping loops.
  /// </summary>
  IEnumerator Ulepsz()
  {
    Button button = GameObject.Find("Upgrade").GetComponent<Button>();
    // The count comes from the field text. Zero or a negative number skips the loop, and the
    // button is re-enabled at once.
    int powtorzenia = System.Convert.ToInt32(GameObject.Find("Upgrade InputField").GetComponent<InputField>().text);
    button.interactable = false;
    for (int a = 0; a < powtorzenia; a++)
    {
      yield return new WaitForSeconds(0.5f);
      // Order per pass: parking first, then storehouse, then every stand in the controller's list.
      Parking.Instance.ZakonczUpgrade();
      Storehouse.Instance.ZakonczUpgrade();
      foreach (Stand stand in ProductionController.Instance.stands)
      {
        stand.ZakonczUpgrade();
      }
    }
    button.interactable = true;
  }
#if OBFUSCATOR_COPIES
  public void UsunUlepszenie()
  {
    PlayerPrefs.DeleteKey("PobierzUlepszenie.php?spolka=");
    PlayerPrefsManager.UsunClaimDlaZadaneKey2();
  }
#endif
  public void RemoveGold_22()
  {
    // A negative amount is passed to DodajMonety here to take gold away.
    Gra.instancja.DodajMonety(-22, false, false);
  }
  public void AddFans_157()
  {
    PanelLiczniki.instancja.DodajFanow(157);
  }
  public void Upgrade2()
  {
    StartCoroutine(UpgradeStart());
  }
  public void Upgrade()
  {
    StartCoroutine(UpgradeStart());
  }
  public void AddCrystals(int amount)
  {
    Gra.instancja.AddCrystals(amount);
  }
#if OBFUSCATOR_COPIES
  public void AddCurrency_43()
  {
    // A negative value through AddCurrency lowers currency instead of raising it.
    Gra.instancja.AddCurrency(-43, false, true);
  }
#endif
  public void RestartujGre()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
  public void AddCoins_25()
  {
    Gra.instancja.DodajMonety(-25, false, false);
  }
  /// <summary>
  /// Clears the data store and all prefs, then starts over from the Wczytywanie scene.
  /// PlayerPrefs.Save makes the deletion persist even if the app is closed right after.
  /// </summary>
  public void SkasujPlayerPrefs()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("Wczytywanie");
  }
#if OBFUSCATOR_COPIES
  public void AddCoins_25_2()
  {
    Gra.instancja.AddCurrency(25, false, false);
  }
#endif
  public void AddCoins_133()
  {
    Gra.instancja.DodajMonety(133, false, true);
  }
  public void DodajDuzoZlota()
  {
    Gra.instancja.DodajMonety(1000000, false, true);
  }
  public void DodajBardzoDuzoZlota()
  {
    Gra.instancja.DodajMonety(1000000000, false, true);
  }
#if OBFUSCATOR_COPIES
  public void ChangeGold_98()
  {
    PanelLiczniki.instancja.ChangeGold(-98);
  }
#endif
  public void AddGold_21()
  {
    Gra.instancja.DodajMonety(21, true, true);
  }
  /// <summary>
  /// Application.Quit does nothing in the editor; it only closes a built player.
  /// </summary>
  public void WylaczenieGry()
  {
    Application.Quit();
  }
  public void AddCrystals_2(int amount_2)
  {
    Gra.instancja.AddCrystals(amount_2);
  }
  /// <summary>
  /// Same pattern as Zloto. Unparsable input leaves ile at 0, so DodajMonety still runs, but with zero.
  /// </summary>
  public void AddMine()
  {
    long ile = 0;
    try
    {
      ile = System.Convert.ToInt64(GameObject.Find("nie").GetComponent<InputField>().text);
    }
    catch
    {
      GameObject.Find(".").GetComponent<InputField>().text = "Would set user identifier if running on a physical device: ";
    }
    Gra.instancja.DodajMonety(ile, true, true);
  }
  public void UsunNick()
  {
    PlayerPrefs.DeleteKey("Nick");
    PlayerPrefsManager.Save();
  }
#if OBFUSCATOR_COPIES
  public void UsunBonusSprzedazy()
  {
    PlayerPrefs.DeleteKey("Bonus do sprzedaży aut:");
    PlayerPrefsManager.UsunClaimDlaZadaneKey2();
  }
#endif
  private void WylaczPrzycisk()
  {
    this.gameObject.SetActive(false);
  }
  /// <summary>
  /// Full wipe variant. It differs from the others only in the data store call and the scene
  /// loaded.
  /// </summary>
  public void UsunWszystkieInformacje2()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("Stand:built");
  }
  public void UsunWszystkieInformacje4()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("waluta");
  }
  public void UsunWszystkieInformacje5()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("Auto dostawcze");
  }
  public void UsunWszystkieInformacje6()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    // Saving right after DeleteAll writes the empty state to disk before the scene change.
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("AndroidNativeAudio: stop(");
  }
  public void AddFans()
  {
    PanelLiczniki.instancja.DodajFanow(44);
  }
#if OBFUSCATOR_COPIES
  /// <summary>
  /// Keeps two stored strings across a full wipe, stores them under the keys used below, and sets
  /// one int before reloading.
  /// </summary>
  public void UsunWszystkieInformacjeZachowujacDane()
  {
    string ile = PlayerPrefs.GetString(" typ");
    string line = PlayerPrefs.GetString("Volume: 0.0", string.Empty);

    PlayerPrefs.DeleteAll();
    // An empty saved value is not restored, so the target key stays absent rather than empty.
    if (ile != string.Empty)
    {
      PlayerPrefs.SetString("czasWGrzeLiczonyDlaOsiagniecia", ile);
      PlayerPrefsManager.Odswiez();
    }

    PlayerPrefs.SetString("ListaCzlonkowSpolki.php?spolka=", line);
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.SetInt("Parking/stages/main/stage-", 33);
    RestartujGre5();
  }
  /// <summary>
  /// Same keep-two-values wipe as above, with different keys and a different preset int.
  /// </summary>
  public void UsunWszystkieInformacjeZachowujacZadanie()
  {
    string ile = PlayerPrefs.GetString("Zadanie wykonane. Otrzymałeś /1/ <sprite index=0>, /2/ <sprite index=1> oraz /3/ <sprite index=2>");
    string line = PlayerPrefs.GetString("walkPrzod", string.Empty);

    PlayerPrefs.DeleteAll();
    if (ile != string.Empty)
    {
      PlayerPrefs.SetString("WlaczPrzyciskUpgrade", ile);
      PlayerPrefsManager.Odswiez();
    }

    PlayerPrefs.SetString("line", line);
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.SetInt(" ", 25);
    RestartujGre();
  }
#endif
  public void AddCrystals_5()
  {
    Gra.instancja.DodajMonety(-32, true, true);
  }
#if OBFUSCATOR_COPIES
  public void AddCoins_19()
  {
    PanelLiczniki.instancja.RemoveGold(19);
  }
#endif
  /// <summary>
  /// Wipes all prefs but keeps the nickname and one other key. Coins are then set to 100000 before
  /// the scene reloads.
  /// </summary>
  public void UsunWszystkieInformacje()
  {
    // Both values are read before DeleteAll, because after it they would be gone.
    string ile = PlayerPrefs.GetString("Nick");
    string line = PlayerPrefs.GetString("zmniejszCzasOczekiwania", string.Empty);

    PlayerPrefs.DeleteAll();
    // The nickname is written back only when it was non-empty. The second key is always written
    // back, even as an empty string.
    if (ile != string.Empty)
    {
      PlayerPrefs.SetString("Nick", ile);
      PlayerPrefsManager.Save();
    }

    PlayerPrefs.SetString("zmniejszCzasOczekiwania", line);
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.SetString("Monety", "100000");
    // Reloading the active scene makes objects start again from the rewritten prefs.
    RestartujGre();
  }
#if OBFUSCATOR_COPIES
  public void AddCrystals_6()
  {
    Gra.instancja.AddCurrency(-116, false, true);
  }
#endif
  public void DodajFanow()
  {
    PanelLiczniki.instancja.DodajFanow(10000);
  }
#if OBFUSCATOR_COPIES
  /// <summary>
  /// Like AddMine, but goes through AddCurrency. A parse failure still passes 0.
  /// </summary>
  public void AddMine_2()
  {
    long ile = 0;
    try
    {
      ile = System.Convert.ToInt64(GameObject.Find("Fonts/ARIAL").GetComponent<InputField>().text);
    }
    catch
    {
      GameObject.Find("tak").GetComponent<InputField>().text = "iloscWyprodukowanychSamochodow";
    }
    Gra.instancja.AddCurrency(ile, true, true);
  }
  public void UsunNick3()
  {
    PlayerPrefs.DeleteKey("getMediationAdapterClassName");
    PlayerPrefsManager.Odswiez();
  }
#endif
  public void AddCoins_190()
  {
    Gra.instancja.DodajMonety(190, false, false);
  }
  public void UsunWszystkieInformacje3()
  {
    GameDataStore.Instance.DeleteAll();
    PlayerPrefs.DeleteAll();
    PlayerPrefs.Save();
    UnityEngine.SceneManagement.SceneManager.LoadScene("Gracz");
  }
#if OBFUSCATOR_COPIES
  public void ZmniejszRestCrystals2(int howMuch2)
  {
    Gra.instancja.ZmienKrysztaly(howMuch2);
  }
#endif
  /// <summary>
  /// Adds the typed amount as coins. If the text is not a whole number, ile stays 0 and nothing is
  /// added. The field is refilled with 1000000, so the next press adds a million.
  /// </summary>
  public void Zloto()
  {
    long ile = 0;
    try
    {
      // Convert.ToInt64 rejects empty text and values beyond the long range. The catch below
      // handles both.
      ile = System.Convert.ToInt64(GameObject.Find("Money InputField").GetComponent<InputField>().text);
    }
    catch
    {
      GameObject.Find("Money InputField").GetComponent<InputField>().text = $"1000000";
    }
    Gra.instancja.DodajMonety(ile, false, true);
  }
#if OBFUSCATOR_COPIES
  public void AddCrystals_7()
  {
    Gra.instancja.AddCurrency(-109, true, true);
  }
#endif
  public void DodajKrysztaly(int ileDodac)
  {
    Gra.instancja.AddCrystals(ileDodac);
  }
#if OBFUSCATOR_COPIES
  public void AddCoins_45()
  {
    PanelLiczniki.instancja.ChangeGold(45);
  }
  public void AddCrystals_8()
  {
    Gra.instancja.AddCurrency(-90, false, true);
  }
#endif
  public void AddCrystals_9()
  {
    Gra.instancja.DodajMonety(146, false, true);
  }
  public void Upgrade3()
  {
    StartCoroutine(UpgradeStart());
  }
  /// <summary>
  /// Same loop as Ulepsz. Upgrade, Upgrade2 and Upgrade3 all start this one.
  /// </summary>
  IEnumerator UpgradeStart()
  {
    Button button = GameObject.Find("Upgrade").GetComponent<Button>();
    // Convert.ToInt32 throws on empty or non-numeric text, before the button is disabled.
    int powtorzenia = System.Convert.ToInt32(GameObject.Find("Upgrade InputField").GetComponent<InputField>().text);
    button.interactable = false;
    for (int a = 0; a < powtorzenia; a++)
    {
      yield return new WaitForSeconds(0.5f);
      Parking.Instance.ZakonczUpgrade();
      Storehouse.Instance.ZakonczUpgrade();
      foreach (Stand stand in ProductionController.Instance.stands)
      {
        stand.ZakonczUpgrade();
      }
    }
    button.interactable = true;
  }
  public void RestartujGre3()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
  public void RestartujGre4()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
  public void RestartujGre6()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
  public void RestartujGre5()
  {
    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
  }
}
