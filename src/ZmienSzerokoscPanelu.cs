using UnityEngine;

public class ZmienSzerokoscPanelu : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{	//dostanie się do komponetu zródla panelu
		RectTransform origRect = GetComponent<RectTransform>();
		//odczyt proporcji ekranu
		float wydelta = Screen.width / (float)Screen.height;

		// 1.7777778 is 16/9; negative on wider screens.
		float odejmij = 1.7777778f - wydelta;
		//zmienna szerokości
		float szer;
		//przechowywanie rozmiaru panelu
		Vector2 xxx = origRect.sizeDelta;
		// Width becomes width times aspect over 16:9, e.g. 800 on a 4:3 screen gives 600; wider
		// screens widen it.
		szer = xxx.x - origRect.sizeDelta.x * (odejmij / 1.7777778f);
		origRect.sizeDelta = new Vector2(szer,
			origRect.sizeDelta.y);
	}
}
