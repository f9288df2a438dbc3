/*
 * At Start, passes this object's Text or TextMeshProUGUI content through
 * Tlumaczenia.instancja.Tlumaczenie and writes the result back.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class WymagaTlumaczenia : MonoBehaviour
{
	void Start(){
		Text t2 = GetComponent<Text>();
		if(t2!=null){
			string s2 = t2.text;
			t2.text = Tlumaczenia.instancja.Tlumaczenie(s2);
		}else{
			// Without a legacy Text component, a TextMeshProUGUI component must exist here.
			TextMeshProUGUI ter = GetComponent<TextMeshProUGUI>();
			string s2 = ter.text;
			ter.text = Tlumaczenia.instancja.Tlumaczenie(s2);
		}
	}
}
