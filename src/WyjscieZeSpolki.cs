/*
 * Leaving a company stores a join deadline four hours ahead in UTC in PlayerPrefs, clears the
 * saved and in-memory company, records the rank change and hides the company UI. Start reloads
 * that deadline so the lock survives a restart. Update compares it with the current UTC time every
 * frame, disabling the company button and showing the time left until it passes. Opening the panel
 * picks the visible buttons by rank.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel for leaving a company; it also locks the company button until the four-hour join wait
/// stored in czasOczekiwania has passed.
/// </summary>
public class WyjscieZeSpolki : MonoBehaviour
{
	public static WyjscieZeSpolki instancja;
	public GameObject wyjscieZeSpolki;
	public Text komunikat;
	public GameObject Zamknij;
	public GameObject Opusc;
	private DateTime czasOczekiwania;
	public Text czasOczekiwaniaText;
	public GameObject czasOczekiwaniaGameObject;
	public Button spolka;
	public GameObject dolneMenu;
	public GameObject tloSpolka;

	#region Methods

	public void OpuscSpolke()
	{
		// The deadline is set and later compared in UTC. For example, leaving at 10:00 UTC locks
		// joining until 14:00 UTC.
		czasOczekiwania = DateTime.UtcNow.AddHours(4.0);
		PlayerPrefs.SetString("Spolka", string.Empty);
		PlayerPrefs.SetString("czasOczekiwaniaNaDolaczenieDoSpolki", Gra.instancja.ZamienDateNaString(czasOczekiwania));
		PlayerPrefsManager.Save();
		RangaGracza.instancja.ZapiszRange(Gra.instancja.nick, "Wyszedl");
		Gra.instancja.spolka = string.Empty;
		Spolka.instancja.zakladki.SetActive(false);
		dolneMenu.SetActive(true);
		ZamknijWyjscieZeSpolki();
		SoundManager.Instance.PlayLeaveCompany();
		tloSpolka.SetActive(false);
	}

	public void OtworzWyjscieZeSpolki()
	{
		wyjscieZeSpolki.SetActive(true);
		// A Prezes gets only the close button, so the leave action is unreachable from this panel.
		if (Gra.instancja.ranga == Ranga.Prezes)
		{
			Zamknij.SetActive(true);
			Opusc.SetActive(false);
			komunikat.text = Tlumaczenia.instancja.Tlumaczenie("Nie możesz wyjść ze spółki, ponieważ jesteś jej prezesem. \n Aby ją opuścić awansuj innego gracza na prezesa lub użyj guzika 'rozwiąż spółkę'.");
		}
		else
		{
			Zamknij.SetActive(false);
			Opusc.SetActive(true);
			komunikat.text = Tlumaczenia.instancja.Tlumaczenie("Wyjście ze spółki wiąże się z utratą bonusów, które ta dawała. \n Zostanie również nałożona na ciebie 4 godzinna kara w trakcie której nie będziesz mógł dołączyć do innej spółki.");
		}
	}

	public void ZamknijWyjscieZeSpolki()
	{
		wyjscieZeSpolki.SetActive(false);
	}

	private void Update()
	{
		// While czasOczekiwania is in the future the button stays disabled; its default (no saved
		// wait) is far in the past, so it unlocks.
		if ((czasOczekiwania - DateTime.UtcNow).TotalHours > 0.0)
		{
			// The interactable check makes the lock and timer display toggle once per transition,
			// not every frame.
			if (spolka.interactable)
			{
				czasOczekiwaniaGameObject.SetActive(true);
				spolka.interactable = false;
			}
			TimeSpan timeSpan = czasOczekiwania - DateTime.UtcNow;
			// Hours and minutes are not zero-padded. With 3 h 5 min left, this shows "3:5h".
			czasOczekiwaniaText.text = string.Concat(new object[]
			{
				timeSpan.Hours,
				":",
				timeSpan.Minutes,
				"h"
			});
		}
		else if (!spolka.interactable)
		{
			czasOczekiwaniaGameObject.SetActive(false);
			spolka.interactable = true;
			czasOczekiwaniaText.text = string.Empty;
		}
	}

	private void Start()
	{
		if (PlayerPrefs.HasKey("czasOczekiwaniaNaDolaczenieDoSpolki"))
		{
			// Without the key, czasOczekiwania keeps its default, which leaves the button
			// unlocked.
			czasOczekiwania = Gra.instancja.ZamienStringNaDate(PlayerPrefs.GetString("czasOczekiwaniaNaDolaczenieDoSpolki"));
		}
	}
	#endregion
}
