/*
 * Holds a text key, a list of long target values, a list of int rewards, a display text and a
 * sprite, filled either directly or by parsing one pipe-separated string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OsiagniecieDane
{
	public OsiagniecieDane(string opis, List<long> x, List<int> nagrody, string opisWyswietlany, Sprite sprite)
	{
		this.opis = opis;
		this.x = x;
		this.nagrody = nagrody;
		this.opisWyswietlany = opisWyswietlany;
		this.sprite = sprite;
	}

	public OsiagniecieDane(string opis, string opisWszystkieCele, string opisWyswietlany, Sprite sprite)
	{
		this.opis = opis;
		// Pieces holding neither marker are skipped; for example "x = 1 000|Nagroda: 5" gives x
		// [1000] and nagrody [5].
		string[] array = opisWszystkieCele.Split(new char[]
		{
			'|'
		}, StringSplitOptions.RemoveEmptyEntries);
		this.nagrody = new List<int>();
		this.x = new List<long>();
		foreach (string text in array)
		{
			if (text.Contains("Nagroda:"))
			{
				this.nagrody.Add(Convert.ToInt32(text.Replace("Nagroda: ", string.Empty).Trim()));
			}
			else if (text.Contains("x = "))
			{
				// Inner spaces are stripped so grouped digits like "1 000" parse as 1000.
				this.x.Add(Convert.ToInt64(text.Replace("x = ", string.Empty).Trim().Replace(" ", string.Empty)));
			}
		}
		this.opisWyswietlany = opisWyswietlany;
		this.sprite = sprite;
	}

	public string opis;

	public List<long> x;

	public List<int> nagrody;

	public string opisWyswietlany;

	public Sprite sprite;
}
