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
		iterator.AAB = this;
		return iterator;
	}

	private sealed partial class al : IDisposable, IEnumerator, IEnumerator<object>
	{
		// Iterator state: BBB is the step (0 = start, -1 = finished), BAB the value handed to
		// the engine, ABB set by Dispose, AAB the Gra that started it; A, B, AB, BB hold the
		// request URL, the request, its reply text and the reply's lines.
		public int BBB;
		private object BAB;
		private bool ABB;
		public Gra AAB;
		private string A;
		private WWW B;
		private string AB;
		private List<string> BB;

		object IEnumerator<object>.Current
		{
			[DebuggerHidden]
			get
			{
				return BAB;
			}
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return BAB;
			}
		}

		public void Dispose()
		{
			ABB = true;
			BBB = -1;
		}

		public bool MoveNext()
		{
			uint bBB = (uint)BBB;
			BBB = -1;
			switch (bBB)
			{
			case 0:
			{
				A = string.Concat(instancja.adres, "OdbierzPieniadze.php?Nick=", WWW.EscapeURL(instancja.nick, Encoding.UTF8));
				B = new WWW(A);
				BAB = B;
				if (!ABB)
				{
					BBB = 1;
				}
				return true;
			}
			case 1:
				AB = B.text.Replace("<br/>", "\n");
				BB = AB.Split(new char[1] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				if (BB.Count % 3 == 0)
				{
					for (int i = 0; i < BB.Count; i += 3)
					{
						AAB.DodajMonety(Convert.ToInt64(BB[i]), false, true);
						PanelLiczniki.instancja.DodajFanow(Convert.ToInt32(BB[i + 1]));
						AAB.AddCrystals(Convert.ToInt32(BB[i + 2]));
					}
				}
				BBB = -1;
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
