/*
 * Unity component that shows one task offer and lets the player accept it. WyswietlZadanie fills
 * the labels and image from a ZadanieDane and keeps that data, and PrzyjmijZadanie then uses the
 * kept data, so display must come before acceptance. Accepting updates the Zadania singleton and
 * PlayerPrefs.
 */
using System;
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class Zadanie : MonoBehaviour
{
	public Text iloscSamochodowText;

	public Text typText;

	public Text czasText;

	public Text iloscPieniedzyNagrodaText;

	public Text iloscFanowNagrodaText;

	public ZadanieDane zadanieDane;

	public Button przyjmijZadanie;

	public Text przyjmijZadanieText;

	public Image zdjecie;

	public Text waluta;

	public ParkingCar parkingCar;

	public void WyswietlZadanie(ZadanieDane zadanie, bool nowyGuzik)
	{
		this.iloscSamochodowText.text = zadanie.iloscSamochodow.ToString();
		this.typText.text = zadanie.typ;
		// czas is in hours and is turned into minutes here: for example, czas 1.5 gives 90
		// minutes, which shows as Hours 1 and Minutes 30.
		TimeSpan timeSpan = new TimeSpan(0, 0, Convert.ToInt32(zadanie.czas * 60f), 0);
		this.czasText.text = string.Concat(new object[]
		{
			Tlumaczenia.instancja.Tlumaczenie("Czas:", null),
			" [ ",
			timeSpan.Hours,
			":",
			timeSpan.Minutes,
			"h ]"
		});
		this.iloscPieniedzyNagrodaText.text = Gra.instancja.FormatujKwote((BigInteger)zadanie.iloscPieniedzyNagroda);
		this.iloscFanowNagrodaText.text = Zadania.instancja.DodajIloscFanow(Zadania.instancja.IloscFanowUlepszenie(zadanie.iloscFanowNagroda)).ToString();
		this.zadanieDane = zadanie;
		int index = this.parkingCar.TypSamochodu(zadanie.typ);
		// Uses the sprite at position 1 of the array for this car type.
		this.zdjecie.sprite = this.parkingCar.sprites[index].tablica[1];
		// The crystal label is shown only when the task gives crystals.
		if (zadanie.iloscKrysztalow != 0)
		{
			this.waluta.text = zadanie.iloscKrysztalow.ToString();
			this.waluta.gameObject.SetActive(true);
		}
		else
		{
			this.waluta.text = string.Empty;
			this.waluta.gameObject.SetActive(false);
		}
		if (nowyGuzik)
		{
			this.przyjmijZadanieText.text = Tlumaczenia.instancja.Tlumaczenie("Przyjmij", null);
		}
	}
	public void PrzyjmijZadanie()
	{
		Zadania.instancja.przyjeteZadanie = this.zadanieDane.numerZadania;
		PlayerPrefs.SetInt("przyjeteZadanie", this.zadanieDane.numerZadania);
		// The deadline is the current UTC time plus czas hours, the same length the label shows.
		PlayerPrefs.SetString("dataKoncaZadania", Gra.instancja.ZamienDateNaString(DateTime.UtcNow.AddHours((double)this.zadanieDane.czas)));
		Zadania.instancja.ZapiszObecnieWyswietlaneOkno("zadanieWybrane");
		Zadania.instancja.WlaczZadania(true);
		// Resets the production count for the new task, both in memory and in saved prefs, before
		// Save writes them.
		Zadania.instancja.iloscWyprodukowanychSamochodow = 0;
		PlayerPrefs.SetInt("iloscWyprodukowanychSamochodow", 0);
		PlayerPrefs.Save();
	}

	public Zadanie()
	{
	}
}
