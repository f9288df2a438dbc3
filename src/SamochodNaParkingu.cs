/*
 * Shows one parking row for a car type: the count of parked cars of that type, its sale price and
 * a discount toggle. The toggle state is kept in PlayerPrefs under the type plus a fixed suffix,
 * as "tak" or "nie", and copied into samochod.obnizonaCene. Start links this row back onto
 * samochod, WlaczParking refreshes the row, and ObnizCene flips and saves the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SamochodNaParkingu : MonoBehaviour
{
    public Samochod samochod;
    public int ilosc;
    public Text typ;
    public TextMeshProUGUI cena;
    public Text iloscText;
    public Text obnizCene;

    /// <summary>
    /// Price colour while no discount is set; red marks an active discount.
    /// </summary>
    Color orange = new Color(234f / 255f, 133f / 255f, 0f / 255f);

    private void Start()
    {
        samochod.samochodNaParkingu = this;
    }

    public void WlaczParking()
    {
        typ.text = Tlumaczenia.instancja.NazwaSamochodu(samochod.typ);

        ilosc = 0;
        // Three parked cars of this type give ilosc 3; an empty list gives 0.
        foreach (ParkingCar floatingObject in Parking.Instance.parkingCars)
        {
            if(floatingObject.type == samochod.typ)
            {
                ilosc += 1;
            }
        }

        iloscText.text = ilosc.ToString();
        Samochody.instancja.CenaSprzedazy(cena, samochod);

        // A missing key reads as "nie", so a type never toggled shows undiscounted.
        if (PlayerPrefs.GetString(samochod.typ + "-Obniżona cena", "nie") == "nie")
        {
            samochod.obnizonaCene = false;
            obnizCene.text = Tlumaczenia.instancja.Tlumaczenie("Obniż cenę o 20% i przyśpiesz sprzedaż o 20%");
            cena.color = orange;
        }
        else
        {
            samochod.obnizonaCene = true;
            obnizCene.text = Tlumaczenia.instancja.Tlumaczenie("Przerwij promocję");
            cena.color = Color.red;
        }
    }

    public void ObnizCene()
    {
        // Any stored value other than "tak", including a missing key, counts as off, so this click
        // switches the discount on.
        if(PlayerPrefs.GetString(samochod.typ + "-Obniżona cena", "nie") == "tak")
        {
            samochod.obnizonaCene = false;
            obnizCene.text = Tlumaczenia.instancja.Tlumaczenie("Obniż cenę o 20% i przyśpiesz sprzedaż o 20%");
            PlayerPrefs.SetString(samochod.typ + "-Obniżona cena", "nie");
            PlayerPrefsManager.Save();
            cena.color = orange;
        }
        else
        {
            samochod.obnizonaCene = true;
            obnizCene.text = Tlumaczenia.instancja.Tlumaczenie("Przerwij promocję");
            PlayerPrefs.SetString(samochod.typ + "-Obniżona cena", "tak");
            PlayerPrefsManager.Save();
            cena.color = Color.red;
        }

        // Runs after obnizonaCene changes, and the price text is then rewritten.
        samochod.ZmienStatystyki();
        Samochody.instancja.CenaSprzedazy(cena, samochod);
    }
}
