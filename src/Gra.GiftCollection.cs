/*
 * Fetches gifts queued on the server for the player's nick and adds them as coins, fans and
 * crystals. OdbierzPieniadze returns the hand-written iterator al, which the engine drives as a
 * coroutine. Step 0 builds the request from instancja's address and nick and yields it. Step 1
 * runs after the download finishes. It splits the reply into lines and applies each consecutive
 * triple as coins, fans and crystals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using UnityEngine;

public partial class Gra : MonoBehaviour
{
	/// <summary>
	/// Coroutine: collects the gifts the server holds for this nick (see al.MoveNext).
	/// </summary>
	private IEnumerator OdbierzPieniadze()
	{
		al iterator = new al();
		iterator.gra = this;
		return iterator;
	}

	private sealed partial class al : IDisposable, IEnumerator, IEnumerator<object>
	{
		// stan is the iterator's step (0 = start, -1 = finished), biezacy the value handed to the
		// engine, and Dispose sets przerwano.
		public int stan;
		private object biezacy;
		private bool przerwano;
		public Gra gra;
		private string url;
		private WWW zapytanie;
		private string odpowiedz;
		private List<string> linie;

		object IEnumerator<object>.Current
		{
			[DebuggerHidden]
			get
			{
				return biezacy;
			}
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return biezacy;
			}
		}

		public void Dispose()
		{
			przerwano = true;
			stan = -1;
		}

		public bool MoveNext()
		{
			uint bBB = (uint)stan;
			stan = -1;
			switch (bBB)
			{
			case 0:
			{
				// The nick is URL-escaped in UTF-8 so characters such as '&' or spaces cannot
				// break the query string.
				url = string.Concat(instancja.adres, "OdbierzPieniadze.php?Nick=", WWW.EscapeURL(instancja.nick, Encoding.UTF8));
				zapytanie = new WWW(url);
				// Yielding the WWW object makes the engine resume this coroutine only once the
				// download has finished.
				biezacy = zapytanie;
				// If Dispose ran first, stan stays -1 and the next MoveNext returns false without
				// parsing.
				if (!przerwano)
				{
					stan = 1;
				}
				return true;
			}
			case 1:
				odpowiedz = zapytanie.text.Replace("<br/>", "\n");
				linie = odpowiedz.Split(new char[1] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				// Rewards are applied only for a whole number of triples: 6 lines give two gifts,
				// while 5 lines give nothing at all.
				if (linie.Count % 3 == 0)
				{
					for (int i = 0; i < linie.Count; i += 3)
					{
						// Convert throws FormatException on non-numeric lines, which ends the
						// coroutine partway through.
						gra.DodajMonety(Convert.ToInt64(linie[i]), false, true);
						PanelLiczniki.instancja.DodajFanow(Convert.ToInt32(linie[i + 1]));
						gra.AddCrystals(Convert.ToInt32(linie[i + 2]));
					}
				}
				stan = -1;
				break;
			}
			return false;
		}

		[DebuggerHidden]
		public void Reset()
		{
			throw new NotSupportedException();
		}
	}
}
