/*
 * Pulses a UI Text's resizeTextMaxSize by 2 per frame, reversing at 50 and at 34. Each reversal
 * uses up one pulse, and the component removes itself when the count reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PulsowanieTekst : MonoBehaviour
{
	private int licznikPulsow;

	private bool zmniejszanie;

	private Text tekst;

	private void Start()
	{
		if (tekst == null)
		{
			tekst = gameObject.GetComponent<Text>();
		}
	}

	private void Update()
	{
		if (licznikPulsow > 0)
		{
			if (!zmniejszanie)
			{
				tekst.resizeTextMaxSize += 2;
			}
			else
			{
				tekst.resizeTextMaxSize -= 2;
			}
			if (tekst.resizeTextMaxSize >= 50)
			{
				licznikPulsow--;
				zmniejszanie = true;
			}
			else if (tekst.resizeTextMaxSize <= 34)
			{
				licznikPulsow--;
				zmniejszanie = false;
			}
		}
		// This also fires on the first frame if no pulse count has been set yet, so
		// RozpocznijPulsowanieWaluta must be called before then.
		if (licznikPulsow == 0)
		{
			Destroy(this);
		}
	}

	public void RozpocznijPulsowanieWaluta(int ilosc)
	{
		licznikPulsow = ilosc;
		zmniejszanie = false;
		if (tekst != null)
		{
			tekst.resizeTextMaxSize = 34;
		}
	}
}
