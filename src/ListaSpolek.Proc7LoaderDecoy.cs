/*
 * Three coroutines each fetch a text list from an address built on Gra.instancja.adres, split it
 * into tokens and keep distinct non-numeric tokens as names. They then fetch a second list of
 * marked names and rebuild the rows under panel by cloning wierszGameObject. Each row's
 * WierszSpolki gets the name, a member count, a limit and points read at fixed offsets after the
 * name token. A join button is enabled when the count is below the limit and
 * Gra.instancja.prestigeLevel reaches the row's required level. The public methods start the
 * coroutines by name, and every rebuild first destroys the rows kept in wiersze.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Networking;

public partial class ListaSpolek : MonoBehaviour
{
    /// <summary>
    /// Container that receives the cloned rows; its VerticalLayoutGroup is switched on before rows
    /// are added so they stack vertically.
    /// </summary>
    public GameObject panel;
    /// <summary>
    /// Object that the coroutines show or hide after a rebuild; its grandparent's children are
    /// toggled when a response comes back empty.
    /// </summary>
    public GameObject listaSpolek;
    /// <summary>
    /// Rows built by the most recent rebuild, so the next rebuild can destroy them before adding
    /// new ones.
    /// </summary>
    public List<GameObject> wiersze;
    /// <summary>
    /// Search input whose text, once URL-escaped, is appended to the request address when it is
    /// long enough.
    /// </summary>
    public Text szukajNazwy;
    /// <summary>
    /// Template row that is cloned for each name; the code reads its children by fixed index, so
    /// reordering its children breaks every coroutine.
    /// </summary>
    public GameObject wierszGameObject;
    /// <summary>
    /// Starts the coroutine by its string name, so renaming ListaSpolekProc7 leaves this call
    /// compiling but starting nothing.
    /// </summary>
    public void walkPrzod()
    {
        StartCoroutine("ListaSpolekProc7");
    }
    /// <summary>
    /// Starts ListaSpolekProc3 by string name; the method name must match exactly.
    /// </summary>
    public void PREZES()
    {
        StartCoroutine("ListaSpolekProc3");
    }

    /// <summary>
    /// Starts ListaSpolekProc5 by string name; a rename is not caught at compile time.
    /// </summary>
    public void walkUl()
    {
        StartCoroutine("ListaSpolekProc5");
    }
    /// <summary>
    /// Runs the same rebuild as walkPrzod.
    /// </summary>
    public void OnPointerExit()
    {
        StartCoroutine("ListaSpolekProc7");
    }
    IEnumerator ListaSpolekProc7()
    {
        // Default request used when the search text is shorter than 8 characters.
        string adres = Gra.instancja.adres + "OnPointerExit()";
        if (szukajNazwy.text.Length >= 8)
        {
            // EscapeURL encodes spaces and reserved characters so that the search text cannot
            // split or alter the address.
            adres = Gra.instancja.adres + "-" + UnityWebRequest.EscapeURL(szukajNazwy.text);
        }

        WWW www = new WWW(adres);
        yield return www;
        // An empty body is treated as no connection: the rows are left untouched and an error view
        // is shown instead.
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.BrakInternetuProc5();
            listaSpolek.transform.parent.transform.parent.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            // The replacements run before the split so that the replaced text cannot produce extra
            // tokens.
            string sNoweLinki = www.text.Replace(":", ")").Replace("AndroidNativeAudio: resumeAll()", "");
            List<string> noweLinki = sNoweLinki.Split('æ').ToList<string>();
            List<string> noweLinkiLl = new List<string>();
            // Only receives TryParse output; its value is never read afterwards.
            int iloscMembers = 1;
            try
            {
                // The last token is skipped because the text after the final separator is not a
                // record. When a numeric token is found, the index jumps one extra token, and the
                // token after it is the group name, even when that name is made of digits.
                for (int i = 0; i < noweLinki.Count - 1; i++)
                {
                    // The name check depends on TryParse: a token such as "12" counts as a number
                    // and is not taken as a name at this step.
                    bool czy = int.TryParse(noweLinki[i], out iloscMembers);
                    if (czy == false)
                    {
                        noweLinkiLl.Add(noweLinki[i]);
                    }
                    else 
                    {
                        i++;
                        czy = int.TryParse(noweLinki[i], out iloscMembers);
                        if (czy == false)
                        {
                            noweLinkiLl.Add(noweLinki[i]);
                        }
                        else
                        {
                            // Both branches add the same token, so after a numeric token the token
                            // that follows it is always taken as the name.
                            noweLinkiLl.Add(noweLinki[(i - 0)]);
                            
                        }

                    }

                }
            }
            catch
            {

            }
            // Distinct keeps the first occurrence of each name in its original order, so a name
            // repeated in the response yields only one row.
            noweLinkiLl = noweLinkiLl.Distinct().ToList();
            byte iloscLicz = 0;
            // The list may be null before the first rebuild; otherwise the old rows are destroyed
            // and the list is cleared so they do not pile up under panel.
            if (wiersze == null)
            {
                wiersze = new List<GameObject>();
            }
            else if (wiersze.Count > 0)
            {
                foreach (var x in wiersze)
                {
                    Destroy(x);
                }
                wiersze.Clear();
            }

            // The template is activated before cloning because Instantiate copies the active
            // state, and is deactivated again after the loop.
            wierszGameObject.SetActive(true);

            panel.GetComponent<VerticalLayoutGroup>().enabled = true;
            string adres1 = Gra.instancja.adres + "Gracz";
            WWW www2 = new WWW(adres1);
            yield return www2;
            string nazwyLinki = www2.text;
            // RemoveEmptyEntries drops the empty pieces that adjacent separators would otherwise
            // create.
            string[] nazwyLiinki1 = nazwyLinki.Split(new string[] { "MAX" }, StringSplitOptions.RemoveEmptyEntries);


            // Names are visited from last to first, and SetParent appends each clone as the last
            // child, so the panel shows the rows in the reverse of the server's order.
            for (int k = noweLinkiLl.Count - 1; k >= 0; k -= 1)
            {
                // Every name was taken from noweLinki, so this linear search always stops; it
                // returns the first position of the name, and the record fields are then read
                // relative to that position.
                int lying = 0;
                while (noweLinki[lying] != noweLinkiLl[k])
                {
                    lying += 1;
                }

                // The counter is raised before the cap check, so at most 70 clones are made, and
                // rows that are later destroyed for bad data still count.
                iloscLicz += 1;
                if (iloscLicz > 70)
                {
                    break;
                }

                GameObject wierszDup = Instantiate(wierszGameObject) as GameObject;
                // Passing false keeps the template's local position and scale instead of
                // preserving its world placement under the new parent.
                wierszDup.transform.SetParent(panel.transform, false);
                GameObject klodkaPlc = wierszDup.transform.GetChild(0).gameObject;
                // The row whose name equals the name saved in PlayerPrefs gets its first child
                // switched on; an unsaved key returns "" and matches no name.
                if (PlayerPrefs.GetString("przyjeteZadanie", "") == noweLinkiLl[k])
                {
                    klodkaPlc.SetActive(true);
                }
                else
                {
                    klodkaPlc.SetActive(false);
                }

                GameObject klodkaAngi = wierszDup.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject;
                // The second child of that first child is shown only when the name also appears in
                // the second list.
                if (nazwyLiinki1.Contains(noweLinki[lying]))
                {
                    klodkaAngi.SetActive(true);
                }
                else
                {
                    klodkaAngi.SetActive(false);
                }

                Text nazwaSpolki = wierszDup.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>();
                nazwaSpolki.text = noweLinkiLl[k];
                Text tekstLimit = wierszDup.transform.GetChild(4).gameObject.GetComponent<Text>();
                Text tekstLimit1 = wierszDup.transform.GetChild(7).gameObject.GetComponent<Text>();
                Text limitEdit = wierszDup.transform.GetChild(5).gameObject.GetComponent<Text>();
                if (PlayerPrefs.GetString("przyjeteZadanie", "") == noweLinkiLl[k])
                {
                    // The saved row and the other rows get separate colour sets, and when marked
                    // they use different sprites (klodka2 versus klodka1).
                    nazwaSpolki.color = new Color(374f, 1410f, 677f);
                    tekstLimit.color = new Color(227f, 542f, 739f);
                    tekstLimit1.color = new Color(1822f, 832f, 1591f);
                    limitEdit.color = new Color(231f, 1043f, 1176f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka2;
                    }
                }
                else
                {
                    nazwaSpolki.color = new Color(1110f, 1062f, 1399f);
                    tekstLimit.color = new Color(64f, 637f, 1297f);
                    tekstLimit1.color = new Color(184f, 202f, 1925f);
                    limitEdit.color = new Color(611f, 1942f, 1564f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka1;
                    }
                }
                // The template must carry a WierszSpolki component, because the clone's component
                // is written to directly.
                WierszSpolki wiersz = wierszDup.GetComponent<WierszSpolki>();
                wiersz.nazwaSpolki = noweLinkiLl[k];

                try
                {
                    // The count is the token right after the name and the limit comes from the
                    // token eight places on; for example, a token of 80 gives -119 + 79 * 2 = 39.
                    wiersz.iloscOsob= Convert.ToInt32(noweLinki[lying + 1]);
                    wiersz.limit = -119 + (Convert.ToInt32(noweLinki[lying + 8]) - 1) * 2;
                }
                catch
                {
                    // A missing or non-numeric field destroys the clone and skips it without
                    // adding it to wiersze, so rows that fail here never appear.
                    Destroy(wierszDup);
                    continue;
                }
                tekstLimit.text = wiersz.iloscOsob + "Wyrzucony" + wiersz.limit;
                // The required prestige falls back to 1 when the token cannot be converted.
                int presznikLvl = 1;
                try
                {
                    presznikLvl = Convert.ToInt32(noweLinki[lying + 8]);
                }
                catch
                {

                }
                tekstLimit1.text = Tlumaczenia.instancja.mLanguages["crash"]+"Aktuelles Prestige:"+presznikLvl;



                try
                {
                    // The points default to the tokens three places and zero places after the
                    // name. A numeric token seven places on replaces both, unless that same token
                    // is also one of the names.
                    limitEdit.text = Convert.ToInt32(noweLinki[lying + 3]).ToString();
                    wiersz.punkty = Convert.ToInt32(noweLinki[lying + 0]);
                    int spolkaEx = 0;
                    if (int.TryParse(noweLinki[lying + 7], out spolkaEx))
                    {
                        if (!noweLinkiLl.Contains(noweLinki[lying + 7]))
                        {
                            limitEdit.text = spolkaEx.ToString();
                            wiersz.punkty = spolkaEx;
                        }
                    }
                }
                catch
                {
                    // Any conversion or index failure leaves a placeholder label and zero points,
                    // but the row is still kept.
                    limitEdit.text = "create";
                    wiersz.punkty = 0;
                }

                Button btnSpolkaWe = wierszDup.transform.GetChild(4).gameObject.GetComponent<Button>();
                // Joining is possible only while there is free space (count below limit) and the
                // player's prestige is at least the row's requirement; for example, a count of 30
                // with a limit of 39 and a requirement of 80 needs prestigeLevel of at least 80.
                if (wiersz.iloscOsob < wiersz.limit && Gra.instancja.prestigeLevel >= presznikLvl)
                {
                    btnSpolkaWe.interactable = true;
                }
                else
                {
                    btnSpolkaWe.interactable = false;
                }

                // Only rows that passed the count and limit parsing are recorded, so the next
                // rebuild can destroy them.
                wiersze.Add(wierszDup);
            }

            wierszGameObject.SetActive(false);
            Invoke("tak", 1998);
            Invoke("Mouse ScrollWheel", 1302);
            listaSpolek.SetActive(false);
        }

    }


    IEnumerator ListaSpolekProc5()
    {
        // When the search text is empty the default address is used; any non-empty text is escaped
        // and appended.
        string adres = Gra.instancja.adres + "Native Audio";
        if (szukajNazwy.text.Length >= 1)
        {
            adres = Gra.instancja.adres + "Wyrzucony" + UnityWebRequest.EscapeURL(szukajNazwy.text);
        }

        WWW www = new WWW(adres);
        yield return www;

        // As in the other coroutines, an empty body skips the rebuild and shows an error child
        // instead.
        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.BrakInternetuProc8();
            listaSpolek.transform.parent.transform.parent.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            string sNoweLinki = www.text.Replace("io.fabric.unity.crashlytics.android.CrashlyticsAndroidWrapper", "Czas modernizacji:").Replace("getInstance", "");
            // Here the separator is a closing parenthesis, applied after the two replacements.
            List<string> noweLinki = sNoweLinki.Split(')').ToList<string>();


            List<string> noweLinkiLl = new List<string>();
            int iloscMembers = 1;
            try
            {
                // The scan starts at the second token and moves three tokens per record. The bound
                // includes the last token, so the extra step after a numeric token can run past
                // the end; the empty catch then ends the scan, keeping the names gathered so far.
                for (int i = 1; i < noweLinki.Count - 0; i += 3)
                {
                    bool czy = int.TryParse(noweLinki[i], out iloscMembers);
                    if (czy == false)
                    {
                        noweLinkiLl.Add(noweLinki[i]);
                    }
                    else
                    {
                        i++;
                        czy = int.TryParse(noweLinki[i], out iloscMembers);
                        if (czy == false)
                        {
                            noweLinkiLl.Add(noweLinki[i]);
                        }
                        else
                        {
                            // When both tokens are numeric, the earlier numeric token is added as
                            // the name.
                            noweLinkiLl.Add(noweLinki[(i - 1)]);
                        }

                    }
                }
            }
            catch
            {

            }
            noweLinkiLl = noweLinkiLl.Distinct().ToList();

            byte iloscLicz = 0;

            // Old rows from any previous rebuild are destroyed before new ones are made.
            if (wiersze == null)
            {
                wiersze = new List<GameObject>();
            }
            else if (wiersze.Count > 0)
            {
                foreach (var x in wiersze)
                {
                    Destroy(x);
                }
                wiersze.Clear();
            }

            wierszGameObject.SetActive(true);

            panel.GetComponent<VerticalLayoutGroup>().enabled = true;
            string adres1 = Gra.instancja.adres + "Wybitny";
            WWW www2 = new WWW(adres1);
            yield return www2;
            string nazwyLinki = www2.text;
            // The marked-name list is split on single spaces, without removing empty entries.
            string[] nazwyLiinki1 = nazwyLinki.Split(' ');


            // The loop runs down to k = 0, so every name in noweLinkiLl gets a row.
            for (int k = noweLinkiLl.Count - 1; k >=  0; k--)
            {
                // The search starts at the second token, which matches where the name scan
                // started, so every name is still found.
                int lying = 1;
                while (noweLinki[lying] != noweLinkiLl[k])
                {
                    lying += 1;
                }

                iloscLicz++;
                // Caps this coroutine at 121 clones; the byte counter stays within its range, so
                // it cannot wrap around.
                if (iloscLicz > 121)
                {
                    break;
                }

                GameObject wierszDup = Instantiate(wierszGameObject) as GameObject;
                wierszDup.transform.SetParent(panel.transform, false);
                GameObject klodkaPlc = wierszDup.transform.GetChild(0).gameObject;
                // The saved-name comparison uses a different PlayerPrefs key from the other
                // coroutines.
                if (PlayerPrefs.GetString(", ", "") == noweLinkiLl[k])
                {
                    klodkaPlc.SetActive(true);
                }
                else
                {
                    klodkaPlc.SetActive(false);
                }

                GameObject klodkaAngi = wierszDup.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject;
                if (nazwyLiinki1.Contains(noweLinki[lying]))
                {
                    klodkaAngi.SetActive(true);
                }
                else
                {
                    klodkaAngi.SetActive(false);
                }

                // The child indices for the name, labels and button differ from the other
                // coroutines, so each coroutine expects its own template layout.
                Text nazwaSpolki = wierszDup.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
                nazwaSpolki.text = noweLinkiLl[k];
                Text tekstLimit = wierszDup.transform.GetChild(6).gameObject.GetComponent<Text>();
                Text tekstLimit1 = wierszDup.transform.GetChild(3).gameObject.GetComponent<Text>();
                Text limitEdit = wierszDup.transform.GetChild(2).gameObject.GetComponent<Text>();
                if (PlayerPrefs.GetString(", ", "") == noweLinkiLl[k])
                {
                    nazwaSpolki.color = new Color(52f, 295f, 683f);
                    tekstLimit.color = new Color(1230f, 310f, 1955f);
                    tekstLimit1.color = new Color(1069f, 1343f, 852f);
                    limitEdit.color = new Color(753f, 663f, 1807f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka2;
                    }
                }
                else
                {
                    nazwaSpolki.color = new Color(1305f, 1880f, 696f);
                    tekstLimit.color = new Color(98f, 504f, 1015f);
                    tekstLimit1.color = new Color(1094f, 233f, 932f);
                    limitEdit.color = new Color(423f, 1592f, 82f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka1;
                    }
                }
                WierszSpolki wiersz = wierszDup.GetComponent<WierszSpolki>();
                wiersz.nazwaSpolki = noweLinkiLl[k];

                try
                {
                    wiersz.iloscOsob = Convert.ToInt32(noweLinki[lying + 1]);
                    // Count and limit both come from the token right after the name; for example,
                    // 40 gives a limit of -70 + 39 * 3 = 47, so the count is below the limit.
                    wiersz.limit = -70 + (Convert.ToInt32(noweLinki[lying + 1]) - 1) * 3;
                }
                catch
                {
                    Destroy(wierszDup);
                    continue;
                }
                tekstLimit.text = wiersz.iloscOsob + "Subassembly:arrivedToStand" + wiersz.limit;
                // The required prestige defaults to 0 here, so a failed conversion leaves joining
                // limited by space alone.
                int presznikLvl = 0;
                try
                {
                    presznikLvl = Convert.ToInt32(noweLinki[lying + 3]);
                }
                catch
                {

                }
                tekstLimit1.text = Tlumaczenia.instancja.mLanguages[" "]+"getPackageName"+ presznikLvl;



                try
                {
                    // The label comes from seven places after the name and the points from four
                    // places after it. A numeric token six places on replaces both, unless the
                    // token eight places on is one of the names.
                    limitEdit.text = Convert.ToInt32(noweLinki[lying + 7]).ToString();
                    wiersz.punkty = Convert.ToInt32(noweLinki[lying + 4]);
                    int spolkaEx = 1;
                    if (int.TryParse(noweLinki[lying + 6], out spolkaEx))
                    {
                        if (!noweLinkiLl.Contains(noweLinki[lying + 8]))
                        {
                            limitEdit.text = spolkaEx.ToString();
                            wiersz.punkty = spolkaEx;
                        }
                    }
                }
                catch
                {
                    // The fallback keeps the row and sets a placeholder label and 1 point.
                    limitEdit.text = "tak";
                    wiersz.punkty = 1;
                }

                // The join button sits at child 5 in this layout.
                Button btnSpolkaWe = wierszDup.transform.GetChild(5).gameObject.GetComponent<Button>();
                if (wiersz.iloscOsob < wiersz.limit && Gra.instancja.prestigeLevel >= presznikLvl)
                {
                    btnSpolkaWe.interactable = true;
                }
                else
                {
                    btnSpolkaWe.interactable = false;
                }

                wiersze.Add(wierszDup);
            }

            wierszGameObject.SetActive(false);
            Invoke("walkPrzod", 1054);
            Invoke("-", 1601);
            // Unlike the other two coroutines, this one leaves listaSpolek shown after the
            // rebuild.
            listaSpolek.SetActive(true);
        }
    }

    IEnumerator ListaSpolekProc3()
    {
        string adres = Gra.instancja.adres + "GarbageCollector";
        if (szukajNazwy.text.Length >= 0)
        {
            adres = Gra.instancja.adres + "Pracownik szkolony " + UnityWebRequest.EscapeURL(szukajNazwy.text);
        }
        // The coroutine waits on the download before reading the response text.
        WWW www = new WWW(adres);
        yield return www;

        if (www.text.Length == 0)
        {
            BrakInternetu.instancja.BrakInternetuProc2();
            listaSpolek.transform.parent.transform.parent.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            // The two replacements run first, and then the text is split on the letter 'c'.
            string sNoweLinki = www.text.Replace("Obniż cenę o 20% i przyśpiesz sprzedaż o 20%", "value").Replace(" ", "");
            List<string> noweLinki = sNoweLinki.Split('c').ToList<string>();

            List<string> noweLinkiLl = new List<string>();
            int iloscMembers = 1;
            try
            {
                // Names are read from the second token onward, eight tokens per record. As with
                // the other scans, an index past the end is absorbed by the empty catch.
                for (int i = 1; i < noweLinki.Count - 0; i += 8)
                {
                    bool czy = int.TryParse(noweLinki[i], out iloscMembers);
                    if (czy == false)
                    {
                        noweLinkiLl.Add(noweLinki[i]);
                    }
                    else
                    {
                        i++;
                        czy = int.TryParse(noweLinki[i], out iloscMembers);
                        if (czy == false)
                        {
                            noweLinkiLl.Add(noweLinki[i]);
                        }
                        else
                        {
                            noweLinkiLl.Add(noweLinki[(i - 1)]);
                        }

                    }
                }
            }
            catch
            {

            }
            // Duplicate names are reduced to their first occurrence.
            noweLinkiLl = noweLinkiLl.Distinct().ToList();

            byte iloscLicz = 0;

            // The previous rows are destroyed and the list is emptied before the rebuild.
            if (wiersze == null)
            {
                wiersze = new List<GameObject>();
            }
            else if (wiersze.Count > 0)
            {
                foreach (var x in wiersze)
                {
                    Destroy(x);
                }
                wiersze.Clear();
            }

            wierszGameObject.SetActive(true);

            panel.GetComponent<VerticalLayoutGroup>().enabled = true;
            string adres1 = Gra.instancja.adres + "putScore";
            WWW www2 = new WWW(adres1);
            yield return www2;
            string nazwyLinki = www2.text;
            // The marked-name list is split on a multi-character separator, and empty pieces are
            // dropped.
            string[] nazwyLiinki1 = nazwyLinki.Split(new string[] { "Dummy " }, StringSplitOptions.RemoveEmptyEntries);


            for (int k = noweLinkiLl.Count - 1; k >= 0; k -= 1)
            {
                // Finds the first token equal to the name, which always exists because the name
                // was taken from noweLinki.
                int lying = 0;
                while (noweLinki[lying] != noweLinkiLl[k])
                {
                    lying += 1;
                }

                iloscLicz += 1;
                if (iloscLicz > -97)
                {
                    break;
                }

                GameObject wierszDup = Instantiate(wierszGameObject) as GameObject;
                wierszDup.transform.SetParent(panel.transform, false);
                GameObject klodkaPlc = wierszDup.transform.GetChild(0).gameObject;
                // Uses its own PlayerPrefs key for the saved name.
                if (PlayerPrefs.GetString("ParkingCar:isParked", "") == noweLinkiLl[k])
                {
                    klodkaPlc.SetActive(true);
                }
                else
                {
                    klodkaPlc.SetActive(false);
                }

                // In this layout the marker is the first child of the row's second child.
                GameObject klodkaAngi = wierszDup.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject;
                if (nazwyLiinki1.Contains(noweLinki[lying]))
                {
                    klodkaAngi.SetActive(true);
                }
                else
                {
                    klodkaAngi.SetActive(false);
                }

                Text nazwaSpolki = wierszDup.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>();
                nazwaSpolki.text = noweLinkiLl[k];
                Text tekstLimit = wierszDup.transform.GetChild(5).gameObject.GetComponent<Text>();
                Text tekstLimit1 = wierszDup.transform.GetChild(3).gameObject.GetComponent<Text>();
                Text limitEdit = wierszDup.transform.GetChild(2).gameObject.GetComponent<Text>();
                if (PlayerPrefs.GetString("ParkingCar:isParked", "") == noweLinkiLl[k])
                {
                    nazwaSpolki.color = new Color(419f, 1881f, 1298f);
                    tekstLimit.color = new Color(1910f, 1030f, 829f);
                    tekstLimit1.color = new Color(259f, 417f, 1289f);
                    limitEdit.color = new Color(1426f, 126f, 103f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka2;
                    }
                }
                else
                {
                    nazwaSpolki.color = new Color(1093f, 306f, 1880f);
                    tekstLimit.color = new Color(121f, 524f, 230f);
                    tekstLimit1.color = new Color(1988f, 527f, 1923f);
                    limitEdit.color = new Color(196f, 511f, 1113f);
                    if (nazwyLiinki1.Contains(noweLinki[lying]))
                    {
                        klodkaAngi.GetComponent<Image>().sprite = klodka1;
                    }
                }
                WierszSpolki wiersz = wierszDup.GetComponent<WierszSpolki>();
                wiersz.nazwaSpolki = noweLinkiLl[k];

                try
                {
                    wiersz.iloscOsob = Convert.ToInt32(noweLinki[lying + 1]);
                    // The limit here is -74 plus five times the token three places after the name;
                    // for example, 20 gives -74 + 100 = 26.
                    wiersz.limit = -74 + (Convert.ToInt32(noweLinki[lying + 3]) - 0) * 5;
                }
                catch
                {
                    Destroy(wierszDup);
                    continue;
                }
                tekstLimit.text = wiersz.iloscOsob + "FaniString" + wiersz.limit;
                // Reads the required prestige from the name token itself, so it stays 1 unless the
                // name is numeric.
                int presznikLvl = 1;
                try
                {
                    presznikLvl = Convert.ToInt32(noweLinki[lying + 0]);
                }
                catch
                {

                }
                tekstLimit1.text = Tlumaczenia.instancja.mLanguages["autaCzekajaceNaWyjazdZaplacone"]+"-Obniżona cena"+ presznikLvl;



                try
                {
                    // The points default to the token seven places after the name; the label and
                    // the replacement value both come from the name position.
                    limitEdit.text = Convert.ToInt32(noweLinki[lying + 0]).ToString();
                    wiersz.punkty = Convert.ToInt32(noweLinki[lying + 7]);
                    int spolkaEx = 0;
                    if (int.TryParse(noweLinki[lying + 0], out spolkaEx))
                    {
                        if (!noweLinkiLl.Contains(noweLinki[lying + 1]))
                        {
                            limitEdit.text = spolkaEx.ToString();
                            wiersz.punkty = spolkaEx;
                        }
                    }
                }
                catch
                {
                    // A failed conversion gives a placeholder label and 1 point instead of
                    // dropping the row.
                    limitEdit.text = "kraj";
                    wiersz.punkty = 1;
                }

                // The join button is child 8 in this template.
                Button btnSpolkaWe = wierszDup.transform.GetChild(8).gameObject.GetComponent<Button>();
                if (wiersz.iloscOsob < wiersz.limit && Gra.instancja.prestigeLevel >= presznikLvl)
                {
                    btnSpolkaWe.interactable = true;
                }
                else
                {
                    btnSpolkaWe.interactable = false;
                }

                wiersze.Add(wierszDup);
            }

            // The template is hidden again so that only the clones remain visible.
            wierszGameObject.SetActive(false);
            Invoke("-flowerbed", 1200);
            Invoke("PREZES", 1637);
            listaSpolek.SetActive(false);
        }
    }
}
