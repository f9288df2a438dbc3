/*
 * Translates UI strings by holding one string-to-string dictionary per language, keyed by the text
 * as written, which Polish shows unchanged. Each setup method (Awake and four private variants)
 * fills the six dictionaries by parsing a raw wypowiedz* string with a delimited-text parser. It
 * then adds three literal entries per dictionary, rewrites every non-null element of text through
 * a lookup method, activates or deactivates the napisyPL or napisyEN objects, and ends by calling
 * a language method on Gra.instancja. Tlumacz and TlumaczTekst pick the dictionary from
 * Opcje.instnacja.Jezyk() and then substitute numbered placeholders, so the dictionaries must be
 * filled before any lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Tlumaczenia : MonoBehaviour {
  /// <summary>
  /// Each wypowiedz* string is the raw text a setup method parses into the dictionary declared just
  /// below it: wypowiedz feeds napisyDomyslne, wypowiedzAngielski feeds napisyAngielski, and so on
  /// down to the Indonesian pair.
  /// </summary>
  private string wypowiedz;
  /// <summary>
  /// Fallback dictionary: both lookup methods use it for any non-Polish language other than
  /// English, Ukrainian, Turkish, Vietnamese and Indonesian.
  /// </summary>
  private Dictionary<string, string> napisyDomyslne = new Dictionary<string, string>();
  private string wypowiedzAngielski;
  private Dictionary<string, string> napisyAngielski = new Dictionary<string, string>();
  private string wypowiedzUkr;
  private Dictionary<string, string> napisyUkr = new Dictionary<string, string>();
  private string wypowiedzTur;
  private Dictionary<string, string> napisyTur = new Dictionary<string, string>();
  private string wypowiedzVietnamese;
  private Dictionary<string, string> napisyVietnamesw = new Dictionary<string, string>();
  private string wypowiedzIndonesian;
  private Dictionary<string, string> napisyIndonesian = new Dictionary<string, string>();

  void Awake() {
    instancja = this;
    Slownik(wypowiedz, napisyDomyslne);
    // Dictionary.Add throws ArgumentException on an existing key, and the parsers only add keys
    // that are not yet present, so a literal key the parsed text already produced stops Awake
    // here. Later dictionaries then stay unfilled and the text elements stay untranslated. The
    // dictionaries are never cleared, so running two setup methods on one instance also needs
    // their literal keys to differ within each dictionary.
    napisyDomyslne.Add("wylaczonaMuzyka", "ilosc");
    napisyDomyslne.Add("nie", "io.fabric.unity.android.FabricInitializer");
    napisyDomyslne.Add("K", "Pracownik Szkolenie ");

    ZbudujSlownik(wypowiedzAngielski, napisyAngielski);
    napisyAngielski.Add("h ", "Kliknij x power upów");
    napisyAngielski.Add("Poczta ", "Is Looping: False");
    napisyAngielski.Add("M", "&hashHasla=");

    ZaladujSlownik(wypowiedzUkr, napisyUkr);
    napisyUkr.Add(" ", " ");
    napisyUkr.Add("OnPointerEnter()", "WalutaString");
    napisyUkr.Add("W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze.", "wylaczonyDzwiek");

    UzupelnijSlownik(wypowiedzTur, napisyTur);
    napisyTur.Add(" ", "Może pracować:");
    napisyTur.Add("Zadania", "Czas budowy samochodu poziom");
    napisyTur.Add("obecnieWyswietlaneOkno", "pool.ntp.org");

    DopiszSlownik(wypowiedzVietnamese, napisyVietnamesw);
    napisyVietnamesw.Add("Nick", "Nick");
    napisyVietnamesw.Add("Członków", " ");
    napisyVietnamesw.Add("czasWyswietleniaNastepnychZadan", " ");

    ZbierzWpisy(wypowiedzIndonesian, napisyIndonesian);
    napisyIndonesian.Add(" ", "Posiadaj magazyn na x poziomie");
    napisyIndonesian.Add("- rozwiąż spółkę \n - rozdaj punkty ulepszeń \n - ustaw opis \n - ustaw rangę gracza \n - ustaw wymagania \n - wyrzuć gracza", "-Czas budowy samochodu poziom");
    napisyIndonesian.Add("Nazwa spółki powinna składać się przynajmniej z 3 znaków.", "away");

    foreach (var te in text) {
      if (te != null) {
        te.text = PrzetlumaczNapis(te.text, null);
      }
    }
    // Only one object set is touched: Polish activates napisyPL and every other language activates
    // napisyEN, while the set not chosen keeps whatever state it had.
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) {
      foreach (var t in napisyPL) {
        t.SetActive(true);
      }
    } else {
      foreach (var t in napisyEN) {
        t.SetActive(true);
      }
    }

    // Gra.instancja must already be set when this runs, and Unity does not fix the Awake order
    // between objects unless a script execution order is configured.
    Gra.instancja.ZmienJezyk();
  }

  /// <summary>
  /// Rows are split on the separator character and columns on commas, with empty rows and empty
  /// columns dropped, and each key and value is trimmed. A row "x,,y" therefore has two columns and
  /// gives key "x" the value "y", while "x," has one column and is skipped.
  /// </summary>
  private void ParsujPrzecinki(string A, Dictionary<string, string> B) {
    var linie = A.Split(new char[] {'\uFF90'}, StringSplitOptions.RemoveEmptyEntries);
    for (int i = 0; i < linie.Length; i++) {
      var kolumna = linie[i].Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
      // A row needs at least two columns. It is skipped when its first column already exists as a
      // key. Otherwise its first column is added as a key.
      if (kolumna.Length > 1 && !B.ContainsKey(kolumna[0].Trim())) {
        B.Add(kolumna[0].Trim(), string.Empty);
        if (kolumna.Length > 0) {
          // Assigning every column in turn, starting with column 0, leaves only the last column as
          // the value. A comma inside a value splits it, and only the part after the last comma is
          // kept.
          for (int k = 0; k < kolumna.Length; k++) {
            B[kolumna[0].Trim()] = kolumna[k].Trim();
          }
        }
      }
    }
  }

  /// <summary>
  /// Empty rows survive the row split but yield no columns and are skipped, while empty columns are
  /// dropped. The loop starts at column 1, so columns a, b, c give key a the value c, and columns
  /// a, b give key a the value b.
  /// </summary>
  private void ParsujKolumny(string A, Dictionary<string, string> B) {
    var linie = A.Split(new char[] {'\uFFEF'}, StringSplitOptions.None);
    for (int i = 0; i < linie.Length; i++) {
      var kolumna = linie[i].Split(new char[] {'\uFFEE'}, StringSplitOptions.RemoveEmptyEntries);
      if (kolumna.Length > 1 && !B.ContainsKey(kolumna[0].Trim())) {
        B.Add(kolumna[0].Trim(), string.Empty);
        if (kolumna.Length > 0) {
          for (int k = 1; k < kolumna.Length; k++) {
            B[kolumna[0].Trim()] = kolumna[k].Trim();
          }
        }
      }
    }
  }

  private void UstawTlumaczenia() {
    instancja = this;
    DodajWpisy(wypowiedz, napisyDomyslne);
    napisyDomyslne.Add("14", "Araba satışı için bonus:");
    napisyDomyslne.Add("Camera Target", "Pracownik ");
    napisyDomyslne.Add("Zadanie ", "Pojemność magazynu:");

    WczytajWpisy(wypowiedzAngielski, napisyAngielski);
    napisyAngielski.Add("Volume: 1.0", "logInvite");
    napisyAngielski.Add("ZapiszLogowaniePrezesa.php?spolka=", "Dummy ");
    napisyAngielski.Add(" ", "1279221");

    ZbudujSlownik(wypowiedzUkr, napisyUkr);
    napisyUkr.Add("00", "Typ:");
    napisyUkr.Add("pominSamouczek", "ZapiszIloscFanowGraczyFabryka.php?nick=");
    napisyUkr.Add("rightSide", "x0");

    RozbierzTekst(wypowiedzTur, napisyTur);
    napisyTur.Add(" not found", "Bonus do zarobków");
    napisyTur.Add("putItemType", ":");
    napisyTur.Add("+", "tak");

    UzupelnijSlownik(wypowiedzVietnamese, napisyVietnamesw);
    napisyVietnamesw.Add("TotalCoins", "Popoludnie");
    napisyVietnamesw.Add(")", "ZmienAligment");
    napisyVietnamesw.Add("PKT", ")");

    ZaladujSlownik(wypowiedzIndonesian, napisyIndonesian);
    napisyIndonesian.Add("Więcej fanów", "Ranking:");
    napisyIndonesian.Add("ZostalemPrezesem", "IloscFanow");
    // The + operators only join literal pieces into one value, so the key szybkosc maps to the
    // whole text, with its | and * characters kept as they are.
    napisyIndonesian.Add("szybkosc", "1) Opis: Tapnij x razy|*Stopnień 1:* |x = 200 |Nagroda:"+
" 5|*Stopień 2:* |x = 1000|Nagroda: 5|*Stopień 3:* |x = 5000|Nagroda: 5|*Stopień 4:* |x = 25000|Nagroda: 5|*Stopień 5:* |x = 75000|Nagroda: 5|*Stopień "+
"6:* |x = 200000|Nagroda: 5||____________________________|2) Opis: Zbierz x pieniędzy|*Stopnień 1:* |x = 100 000|Nagroda: "+
"5|*Stopień 2:* |x = 3 000 000|Nagroda: 5|*Stopień 3:* |x = 30 000 000|Nagroda: 5|*Stopień 4:* |x = 300 000 000|Nagroda:"+
" 5|*Stopień 5:* |x = 10 000 000 000|Nagroda: 5|*Stopień 6:* |x = 100 000 000 000|Nagroda: 5|*Stopień 7:* |x = 1 000"+
" 000 000 000|Nagroda: 5||____________________________|3) Opis: Zbierz x fanów|*Stopnień 1:* |x = 200|Nagroda: 5|*Stopień 2:* "+
"|x = 3000|Nagroda: 5|*Stopień 3:* |x = 20 000|Nagroda: 5|*Stopień 4:* |x = 250 000|Nagroda: 5|*Stopień 5:* |x = 1 500 000|Nagroda: 5|"+
"*Stopień 6:* |x = 10 000 000|Nagroda: 5||____________________________|4) Opis: Zbierz x kryształów|*Stopnień 1:*|x = 100|"+
"Nagroda: 5|*Stopień 2:* |x = 500|Nagroda: 5|*Stopień 3:* |x = 2500|Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* "+
"|x = 50000|Nagroda: 5|*Stopień 6:* |x = 250000|Nagroda: 5||____________________________|5) Opis: Zdobądź x osiągnięć|*Stopnień 1:* |x = 5|Nagroda:"+
" 5|*Stopień 2:* |x = 25|Nagroda: 5|*Stopień 3:* |x = 45|Nagroda: 5|*Stopień 4:* |x = 70|Nagroda: 5|*Stopień 5:* |x = 100|Nagroda: 5"+
"|*Stopień 6:* |x = 150|Nagroda: 5||____________________________|6) Opis: Zrób prestiż x razy|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 1|Nagroda: 5|*Stopień 3:* |x = 1|Nagroda: 5|*Stopień 4:* |x = 1|Nagroda: 5|*Stopień 5:* |x = 1|Nagroda: 5|*Stopień 6:* |x = 1|Nagroda: 5|*Stopień 7:* |x = 1|Nagroda: 5|*Stopień 8:* |x = 1|Nagroda: 5|*Stopień 9:* |x = 1|Nagroda: 5|*Stopień 10:* |x = 1|Nagroda: 5||____________________________|7) Opis: Odbierz nagrodę dzienną x razy|*Stopnień 1:*"+
" |x = 1|Nagroda: 5|*Stopień 2:* |x = 3|Nagroda: 5|*Stopień 3:* |x = 5|Nagroda: 5|*Stopień 4:* |x = 7|Nagroda: 5|*Stopień 5:* |x = 10|Nagroda: 5|*Stopień 6:* |x = 14|Nagroda: 5||____________________________|8) Opis: Wykonaj x zadań|*Stopnień 1:* |x = 1|Nagroda: 5|*Stopień 2:* |x = 5|Nagroda: 5|*Stopień 3:* |x = 15|Nagroda: 5|*Stopień 4:* |x = 35|Nagroda: 5|*Stopień 5:* |x = 50|Nagroda: 5|*Stopień 6:* |x = 100|Nagroda: 5||____________________________|9)"+
" Opis: Sprzedaj x samochodów|*Stopnień 1:* |x = 10|Nagroda: 5|*Stopień 2:* |x = 200|Nagroda: 5|*Stopień 3:* |x = 1000|"+
"Nagroda: 5|*Stopień 4:* |x = 10000|Nagroda: 5|*Stopień 5:* |x = 50000|Nagroda: 5|*Stopień 6:* |x = 200000|Nagroda: 5|"+
"|____________________________|10) Opis: Kliknij x power upów|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień"+
" 2:* |x = 50|Nagroda: 5|*Stopień 3:* |x = 250|Nagroda: 5|*Stopień 4:* |x = 500|Nagroda: 5|*Stopień 5:* |x = 1000|Nagroda: 5|"+
"*Stopień 6:* |x = 5000|Nagroda: 5||____________________________||18) Opis: Zbuduj *x* samochodów|*Stopnień 1:* |x = 20"+
"|Nagroda: 5|*Stopień 2:* |x = 400|Nagroda: 5|*Stopień 3:* |x = 2000|Nagroda: 5|*Stopień 4:* |x = 20 000|Nagroda: 5|*Stopień"+
" 5:* |x = 100 000|Nagroda: 5|*Stopień 6:* |x = 400 000|Nagroda: 5||____________________________||19) Opis: Posiadaj magazyn na "+
"*x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*"+
"|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||20) Opis:"+
" Posiadaj stanowisko na *x* poziomie|*Stopnień 1:*|x = 2|Nagroda: 5|*Stopień 2:* |x = 6|Nagroda: 5|*Stopień 3:*|x = 10|"+
"Nagroda: 5|*Stopień 4:*|x = 15|Nagroda: 5|*Stopień 5:*|x = 20|Nagroda: 5|*Stopień 6:*|x = 25|Nagroda: 5||____________________________|||"+
"22) Opis: Posiadaj parking na *x* poziomie|*Stopnień 1:*|x = 5|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 20|"+
"Nagroda: 5|*Stopień 4:*|x = 30|Nagroda: 5|*Stopień 5:*|x = 40|Nagroda: 5|*Stopień 6:*|x = 50|Nagroda: 5||____________________________||23)"+
" Opis: Weź udział w *x* wojnach|*Stopnień 1:* |x = 1|Nagroda: 10|*Stopień 2:* |x = 2|Nagroda: 10|*Stopień 3: *|x = 3|Nagroda: 10|"+
"*Stopień 4: *|x = 4|Nagroda: 10|*Stopień 5: *|x = 5|Nagroda: 10|*Stopień 6: *|x = 6|Nagroda: 10||____________________________||24) Opis: Weź udział w *x* "+
"zadaniach spółki|*Stopnień 1:* |x = 3|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 30|Nagroda: 5|*Stopień 4:*|x = 100|"+
"Nagroda: 5|*Stopień 5:*|x = 250|Nagroda: 5|*Stopień 6:*|x = 1000|Nagroda: 5||____________________________||25) Opis: Przeszkól pracowników "+
"*x* razy|*Stopnień 1:* |x = 5|Nagroda: 5|*Stopień 2:* |x = 15|Nagroda: 5|*Stopień 3:*|x = 20|Nagroda: 5|*Stopień 4:*|x = 25|Nagroda: 5|"+
"*Stopień 5:*|x = 35|Nagroda: 5|*Stopień 6:*|x = 40|Nagroda: 5||____________________________||26) Opis: Graj *x* dni (czasu w "+
"grze)|*Stopnień 1:* |x = 2|Nagroda: 5|*Stopień 2:* |x = 10|Nagroda: 5|*Stopień 3:*|x = 25|Nagroda: 5|*Stopień 4:*|x = 65|"+
"Nagroda: 5|*Stopień 5:*|x = 120|Nagroda: 5|*Stopień 6:*|x = 365|Nagroda: 5||____________________________||27) Opis: Wydaj na pensję "+
"*x* pieniędzy|*Stopnień 1:* |x = 5 000|Nagroda: 5|*Stopień 2:* |x = 50 000|Nagroda: 5|*Stopień 3:*|x = 150 000|Nagroda: 5|"+
"*Stopień 4:*|x = 300 000|Nagroda: 5|*Stopień 5:*|x = 500 000|Nagroda: 5|*Stopień 6:*|x = 1 000 000|Nagroda: 5");

    // Here text goes through the two-argument Tlumacz with null. A text with no entry in the
    // current language's dictionary therefore keeps its element's text unchanged.
    foreach (var te in text) {
      if (te != null) {
        te.text = Tlumacz(te.text, null);
      }
    }
    // Both branches deactivate here: Polish hides napisyPL and other languages hide napisyEN.
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) {
      foreach (var t in napisyPL) {
        t.SetActive(false);
      }
    } else {
      foreach (var t in napisyEN) {
        t.SetActive(false);
      }
    }

    Gra.instancja.ZmienJezyk();
  }

  /// <summary>
  /// Row 0 is never read because the loop starts at 1, and empty rows and columns are kept. The key
  /// is column 1 and column 0 is ignored. Columns id, k, t store key k with value t. A row of only
  /// id, k stores k mapped to itself, because the first assignment in the loop uses column 1.
  /// </summary>
  private void ParsujOdDrugiej(string A, Dictionary<string, string> B) {
    var linie = A.Split(new char[] {'\uFFDD'}, StringSplitOptions.None);
    for (int i = 1; i < linie.Length; i++) {
      var kolumna = linie[i].Split(new char[] {'\uFF99'}, StringSplitOptions.None);
      // Rows with fewer than two columns are ignored. A row whose column 1 is already a key is
      // skipped.
      if (kolumna.Length > 1 && !B.ContainsKey(kolumna[1].Trim())) {
        B.Add(kolumna[1].Trim(), string.Empty);
        if (kolumna.Length > 1) {
          for (int k = 1; k < kolumna.Length; k++) {
            B[kolumna[1].Trim()] = kolumna[k].Trim();
          }
        }
      }
    }
  }

  private void PrzygotujTlumaczenia() {
    instancja = this;
    PodzielTekst(wypowiedz, napisyDomyslne);
    napisyDomyslne.Add("-", "tak");
    napisyDomyslne.Add("Zadanie ", "datyLogowan");
    napisyDomyslne.Add("The count is <#0080ff>{0}</color>", " ");

    PodzielLinie(wypowiedzAngielski, napisyAngielski);
    napisyAngielski.Add("getAssetFileDescriptor", "ANA Music: release(");
    napisyAngielski.Add("Stanowisko ", "TotalCoins");
    napisyAngielski.Add("\", ", "Konserwator");

    CzytajSlownik(wypowiedzUkr, napisyUkr);
    napisyUkr.Add("Dołącz do spółki", "BuildBannerClient");
    napisyUkr.Add("pieniadze", "nie");
    napisyUkr.Add("Waluta", "dataZakonczeniaProfit12");

    // Turkish entries here are keyed by column 1, and the first row of wypowiedzTur never becomes
    // an entry.
    ParsujOdDrugiej(wypowiedzTur, napisyTur);
    napisyTur.Add("logCustom", "tak");
    napisyTur.Add("autaCzekajaceNaWyjazdNieZaplacone", "PobierzZdobytePunkty.php?spolka=");
    napisyTur.Add("Auto dostawcze", "tak");

    ParsujBezNaglowka(wypowiedzVietnamese, napisyVietnamesw);
    napisyVietnamesw.Add("green_pulse", "Spolka");
    napisyVietnamesw.Add("zadaniaDoWybrania", "destroy");
    napisyVietnamesw.Add("iloscWyprodukowanychSamochodow", "wytrzymalosc");

    ZbudujSlownik(wypowiedzIndonesian, napisyIndonesian);
    napisyIndonesian.Add("D2", "Zadanie wykonane. Otrzymałeś /1/ <sprite index=0> oraz /2/ <sprite index=1>");
    napisyIndonesian.Add("OtworzylemOknoDzisiaj", "-front-fence");
    napisyIndonesian.Add("WykonaniePracy", "Spolka");

    // TlumaczTekst is used here, so any placeholders would follow its marker rather than
    // Tlumacz's. With a null list, no substitution happens.
    foreach (var te in text) {
      if (te != null) {
        te.text = TlumaczTekst(te.text, null);
      }
    }
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) {
      foreach (var t in napisyPL) {
        t.SetActive(true);
      }
    } else {
      foreach (var t in napisyEN) {
        t.SetActive(true);
      }
    }

    Gra.instancja.OdswiezJezyk();
  }

  /// <summary>
  /// Polish skips the lookup, so only placeholders are replaced. Other languages index their own
  /// dictionary, and unlisted ones use napisyDomyslne. A missing key throws KeyNotFoundException
  /// before the assignment, and the catch returns A as passed in. The catch also takes any other
  /// exception, such as a null Opcje.instnacja.
  /// </summary>
  public string Tlumacz(string A, List<string> B = null) {
    try {
      if (Opcje.instnacja.Jezyk() != SystemLanguage.Polish) {
        switch (Opcje.instnacja.Jezyk()) {
          case SystemLanguage.English:
            A = napisyAngielski[A];
            break;
          case SystemLanguage.Ukrainian:
            A = napisyUkr[A];
            break;
          case SystemLanguage.Turkish:
            A = napisyTur[A];
            break;
          case SystemLanguage.Vietnamese:
            A = napisyVietnamesw[A];
            break;
          case SystemLanguage.Indonesian:
            A = napisyIndonesian[A];
            break;
          default:
            A = napisyDomyslne[A];
            break;
        }
      }

      // Placeholder k (1-based) is "underground_turn_5" followed by k and a space, and it is
      // replaced by B[k-1]. With B = ["7", "x"], k=1 turns "underground_turn_51 " into 7 and k=2
      // turns "underground_turn_52 " into x. The trailing space keeps marker 1 from matching
      // inside marker 11.
      if (B != null) {
        for (int k = 1; k < B.Count + 1; k++) {
          A = A.Replace("underground_turn_5" + k.ToString() + " ", B[k - 1]);
        }
      }

      return A;
    } catch {
      return A;
    }
  }

  /// <summary>
  /// Empty rows are removed before indexing, so the row skipped by starting at 1 is the first
  /// non-empty one. Columns keep empty entries, so a row whose last column is empty stores an empty
  /// string as the value of column 0.
  /// </summary>
  private void ParsujBezNaglowka(string A, Dictionary<string, string> B) {
    var linie = A.Split(new char[] {'\uFF86'}, StringSplitOptions.RemoveEmptyEntries);
    for (int i = 1; i < linie.Length; i++) {
      var kolumna = linie[i].Split(new char[] {'\uFFF6'}, StringSplitOptions.None);
      if (kolumna.Length > 1 && !B.ContainsKey(kolumna[0].Trim())) {
        B.Add(kolumna[0].Trim(), string.Empty);
        if (kolumna.Length > 1) {
          for (int k = 0; k < kolumna.Length; k++) {
            // The value stored under column 0 ends as the last column. For "a|b|c" the key "a"
            // gets "c".
            B[kolumna[0].Trim()] = kolumna[k].Trim();
          }
        }
      }
    }
  }

  /// <summary>
  /// A one-argument call such as Tlumacz(x) binds here and not to the overload with an optional
  /// list, because C# prefers the candidate that needs no default arguments. Calls that pass null
  /// explicitly reach the other overload. Outside Polish, A is compared with each car's typ, and
  /// the mm entry at that car's position is returned, so the car at index 2 maps to the third
  /// string added. No match returns A.
  /// </summary>
  public string Tlumacz(string A) {
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) return A;
    List<string> mm = new List<string>();
    mm.Add("Parking:carsNumberChanged");
    mm.Add("Tapnij x razy");
    mm.Add("green_pulse");
    mm.Add("Dołącz do istniejącej spółki lub zostań prezesem własnej. Spółka to wiele korzyści (bonusy, czat, zadania spółki).");
    mm.Add("Exception stack trace: ");
    mm.Add("waluta");
    mm.Add("Możesz tutaj ulepszyć produkowany samochód lub zlecić badanie nowego modelu. Niektóre z modeli wymagają \"prestiż\" - możesz go zdobyć dobrze rozwijając firmę i sprzedając ją zainteresowanemu kupcowi.");
    mm.Add("create");
    mm.Add(" ");
    mm.Add("Link ID: \"");
    mm.Add("rightSide");
    mm.Add(" ");
    mm.Add("WlaczPrzycisk");
    mm.Add("Pracownik Szkolenie ");
    mm.Add("setString");
    mm.Add("backIdle");
    // Cars are checked in list order and the first match wins. mm has 16 entries and there is no
    // try here, so a match at car index 16 or later throws ArgumentOutOfRangeException to the
    // caller. The list is rebuilt on every call.
    foreach (var item in Samochody.instancja.wszystkieSamochody) {
      if (item.typ == A) return mm[Samochody.instancja.wszystkieSamochody.IndexOf(item)];
    }

    return A;
  }

  private void InicjujTlumaczenia() {
    instancja = this;
    ParsujKolumny(wypowiedz, napisyDomyslne);
    napisyDomyslne.Add("PrestigeLevel", "hide");
    napisyDomyslne.Add("Pracownik ", "getMediationAdapterClassName");
    napisyDomyslne.Add("ZapiszKraj.php?Kraj=", "Posiadaj stanowisko na x poziomie");

    ParsujTekst(wypowiedzAngielski, napisyAngielski);
    napisyAngielski.Add("1000000", "currentActivity");
    napisyAngielski.Add("jakosc ", ": [");
    napisyAngielski.Add("Wymaksuj pracownika wybitnego", "GoogleMobileAds.GoogleMobileAdsClientFactory,Assembly-CSharp");

    ZaladujSlownik(wypowiedzUkr, napisyUkr);
    napisyUkr.Add(".", "Samouczek ");
    napisyUkr.Add("]", "OstatnieLogowaniePrezesa.php?spolka=");
    napisyUkr.Add("AndroidNativeAudio: Use makePool() before load()!", "Zbierz x pieniędzy");

    ParsujNapisy(wypowiedzTur, napisyTur);
    napisyTur.Add("h", " ");
    napisyTur.Add("logSearch", "m]");
    napisyTur.Add(" ", "Speedup");

    ZapelnijSlownik(wypowiedzVietnamese, napisyVietnamesw);
    napisyVietnamesw.Add("Sprawdź czy jesteś połączony z internetem.", "nie");
    napisyVietnamesw.Add("Pracownik ", "WszyscyFani");
    napisyVietnamesw.Add("Spolka", "OtworzylemOknoDzisiaj");

    ParsujBezNaglowka(wypowiedzIndonesian, napisyIndonesian);
    napisyIndonesian.Add(", ", "putItemType");
    napisyIndonesian.Add("prepareNextPowerup:kite", "logCustom");
    napisyIndonesian.Add("Przeszkól pracowników x razy", " ");

    foreach (var te in text) {
      if (te != null) {
        te.text = TlumaczNapis(te.text, null);
      }
    }
    // Polish deactivates napisyPL here, while other languages activate napisyEN.
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) {
      foreach (var t in napisyPL) {
        t.SetActive(false);
      }
    } else {
      foreach (var t in napisyEN) {
        t.SetActive(true);
      }
    }

    Gra.instancja.UstawJezyk();
  }

  private void OdswiezTlumaczenia() {
    instancja = this;
    // ParsujBezNaglowka fills the fallback dictionary here, so the first non-empty row of
    // wypowiedz never becomes an entry.
    ParsujBezNaglowka(wypowiedz, napisyDomyslne);
    napisyDomyslne.Add("subassembliesEarnings", "Volume: 1.0");
    napisyDomyslne.Add("Pracownik Szkolenie ", "Current prestige:");
    napisyDomyslne.Add(" ", "red_pulse");

    ZapelnijSlownik(wypowiedzAngielski, napisyAngielski);
    napisyAngielski.Add("Droższa sprzedaż", "<br/>");
    napisyAngielski.Add("wzrostWartosciPojazdow", "underground");
    napisyAngielski.Add("Pracownik Szkolenie ", "PowerupBonusesChanged:buildingsPrice");

    ZbierzWpisy(wypowiedzUkr, napisyUkr);
    napisyUkr.Add("Wartość samochodu poziom", "Nick");
    napisyUkr.Add("Fonts & Materials/Anton SDF - Drop Shadow", "OpisZakladki ");
    napisyUkr.Add("Poczta ", "Poczta ");

    DodajWpisy(wypowiedzTur, napisyTur);
    napisyTur.Add("&Wiadomosc=", "getAudioSessionId");
    napisyTur.Add("OtworzylemOknoDzisiaj", "ZapiszGracza");
    napisyTur.Add("m", "h");

    ZapiszWpisy(wypowiedzVietnamese, napisyVietnamesw);
    napisyVietnamesw.Add("Aktualny prestiż:", "tak");
    napisyVietnamesw.Add("Pracownik Szkolenie ", "-");
    napisyVietnamesw.Add("%", "WlaczPrzycisk");

    WczytajWpisy(wypowiedzIndonesian, napisyIndonesian);
    napisyIndonesian.Add("Progress/Text", "Nick");
    napisyIndonesian.Add("Fonts/ARIAL", " ");
    napisyIndonesian.Add(" ", "Sprawdź czy jesteś połączony z internetem.");

    foreach (var te in text) {
      if (te != null) {
        te.text = PrzetlumaczTekst(te.text, null);
      }
    }
    // Here both branches turn their objects on.
    if (Opcje.instnacja.Jezyk() == SystemLanguage.Polish) {
      foreach (var t in napisyPL) {
        t.SetActive(true);
      }
    } else {
      foreach (var t in napisyEN) {
        t.SetActive(true);
      }
    }

    Gra.instancja.UstawJezyk();
  }

  /// <summary>
  /// Rows are split on the lowercase letter q and columns on a control character, both keeping
  /// empty entries, and every row including the first is read. Any q inside a key or value
  /// therefore ends the row there, and the remainder is read as a new row.
  /// </summary>
  private void WypelnijSlownik(string A, Dictionary<string, string> B) {
    var linie = A.Split('q');
    foreach (var linia in linie) {
      var kolumna = linia.Split(new char[] {'\u0006'});
      if (kolumna.Length > 1) {
        // The duplicate check, Add and the final value all use column 0.
        if (!B.ContainsKey(kolumna[0].Trim())) {
          B.Add(kolumna[0].Trim(), string.Empty);
          if (kolumna.Length > 0) {
            // Iterating from column 0 leaves the last column as the value. With exactly two
            // columns a and b, key a gets b. With columns a, b and an empty one, key a gets an
            // empty string.
            for (int k = 0; k < kolumna.Length; k++) {
              B[kolumna[0].Trim()] = kolumna[k].Trim();
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Same lookup as Tlumacz, with an if chain in place of the switch.
  /// </summary>
  public string TlumaczTekst(string A, List<string> B = null) {
    // Any exception, including KeyNotFoundException for a text with no entry, is caught and
    // returns the current A. That is the input if the lookup failed, or the translated value if
    // something after the lookup failed.
    try {
      var jezyk = Opcje.instnacja.Jezyk();
      if (jezyk != SystemLanguage.Polish) {
        if (jezyk == SystemLanguage.English) {
          A = napisyAngielski[A];
        } else if (jezyk == SystemLanguage.Ukrainian) {
          A = napisyUkr[A];
        } else if (jezyk == SystemLanguage.Vietnamese) {
          A = napisyVietnamesw[A];
        } else if (jezyk == SystemLanguage.Turkish) {
          A = napisyTur[A];
        } else if (jezyk == SystemLanguage.Indonesian) {
          A = napisyIndonesian[A];
        } else {
          A = napisyDomyslne[A];
        }
      }

      // The 1-based scheme is the same as in Tlumacz, but the marker differs: k=1 replaces
      // "&miejsce1=1Parking:upgradeCompleted" with B[0]. Text written with one lookup method's
      // markers is therefore not substituted by the other method.
      if (B != null) {
        for (int k = 1; k < B.Count + 1; k++) {
          A = A.Replace("&miejsce1=" + k.ToString() + "Parking:upgradeCompleted", B[k - 1]);
        }
      }

      return A;
    } catch {
      return A;
    }
  }
}
