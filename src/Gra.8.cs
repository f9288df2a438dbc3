using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using UnityEngine;

public partial class Gra : MonoBehaviour
{
	private sealed partial class al : IDisposable, IEnumerator, IEnumerator<object>
	{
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
