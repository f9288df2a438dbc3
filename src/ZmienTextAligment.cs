/*
 * Sets the attached TextMeshProUGUI to midline-right alignment shortly after start when center is
 * false.
 */
using UnityEngine;
using TMPro;

public class ZmienTextAligment : MonoBehaviour
{
	public bool center;

	void Start()
    {
		if (center == false)
		{
			// Calls Zmien by name after a 0.01-second delay rather than immediately.
			Invoke("Zmien", 0.01f);
		}
	}

	void Zmien()
	{
		if (center == false)
		{
			gameObject.GetComponent<TextMeshProUGUI>().alignment = TextAlignmentOptions.MidlineRight;
		}
		else
        {
			gameObject.GetComponent<TextMeshProUGUI>().alignment = TextAlignmentOptions.Center;
		}
		
	}
}
