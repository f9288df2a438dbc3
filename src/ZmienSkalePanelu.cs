/*
 * Adjusts this panel's RectTransform at start on screens near 4:3, either scaling it to 0.875 or
 * only shifting it, then adding an optional extra offset.
 */
using UnityEngine;

public class ZmienSkalePanelu : MonoBehaviour {

	public bool zmienMiejsce;
	float skala;
	public bool tylkoPrzesun;
	public bool samouczek;
	public Vector3 wektor;

	void Start () {
		// 1024x768 gives 1.333, which is within 0.01 of 1.33, so the adjustment applies; 16:9 does
		// not.
		if(Mathf.Abs(((float)Screen.width/(float)Screen.height)-1.33f)<0.01f){
			RectTransform rectTransform=GetComponent<RectTransform>();
			if (!tylkoPrzesun) {
				skala=0.875f;
				rectTransform.localScale=new Vector3(skala,skala,1);
				if(zmienMiejsce){
					rectTransform.localPosition+=new Vector3(-10,0);
				}
			}else if (tylkoPrzesun) {
				rectTransform.localPosition+=new Vector3(30,-20);
			}
			if(samouczek){
				// This offset is added after either branch above, so it combines with the scale or
				// the fixed shift.
				rectTransform.localPosition+=wektor;
			}
		}
	}
}
