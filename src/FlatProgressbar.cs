/*
 * Runs a progress bar that doubles as a tappable button. SetValue shows a 0–100 value as a fill
 * fraction and a capped percent, and Show/Hide toggle its GameObject. A press swaps in the second
 * sprite of each list, calls SpeedUp, spawns rotated smoke and counts the tap; release restores
 * the first sprites.
 */
using UnityEngine;
using System.Collections;
using ScottGarland;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class FlatProgressbar : MonoBehaviour {
	public Image fillImage, buttonImage;
	public TextMeshProUGUI percentText;
	public GameObject smoke;
	public List<Sprite> fillSprites;
	public List<Sprite> buttonSprites;

	////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////////
	public void SetValue( float v)
	{
		// The value is a percent, so 45 gives a fill of 0.45.
		fillImage.fillAmount = v / 100f;
		// 100.6 rounds to 101 and is capped to show "100%"; negative values are not raised.
		percentText.text = Mathf.Min(100, Mathf.RoundToInt(v)) +"%" ;
	}
	////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////////
	////////////////////////////////////////////////////////////////////////////////////////////
	public void Show()
	{
		gameObject.SetActive(true);
	}
	////////////////////////////////////////////////////////////////////////////////////////////
	public void Hide()
	{
		gameObject.SetActive(false);
	}



	private void OnMouseDown()
	{
	MouseDown();
	// This runs even when MouseDown returned early.
	Samouczek.instancja.WylaczSamouczek(14, true);
	}

private void OnMouseUp()
{
MouseUp();
}
public void MouseDown()
{
// A hidden bar or a false flag stops the press before any sprite swap, speed-up, smoke or count.
if (gameObject.activeSelf == false || AnimacjaOkien.instancja.moznaKliknacNaParking == false) return;

// Index 1 is the pressed look, so each list needs at least two sprites.
fillImage.sprite = fillSprites[1];
buttonImage.sprite = buttonSprites[1];

CarSeller.Instance.SpeedUp(  );

// Passing true keeps the copy's world placement while parenting it to the bar.
var smok = Instantiate(smoke, this.transform, true);
smok.transform.localEulerAngles = new Vector3(0, 0, UnityEngine.Random.Range(0f, 360f));
smok.SetActive(true);

// Each copy lives two seconds, so rapid taps can stack several.
Destroy(smok, 2f);
Osiagniecia.instancja.DodajIlosc("Tapnij x razy", 1);
}
public void MouseUp()
{
fillImage.sprite = fillSprites[0];
buttonImage.sprite = buttonSprites[0];
}
}
