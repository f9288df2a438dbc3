/*
 * Each frame this watches its own label and, when the text contains the "[xx]:[xx]:[xx]" marker,
 * hides the parent window and makes it ignore clicks. It then calls ZakonczUpgrade or
 * ZakonczBudowe on the object three levels above the parent. Any other text shows the window
 * again. Start must run first, because it creates the CanvasGroup that Update toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class SprawdzBrakCzasu : MonoBehaviour {

    CanvasGroup grupaOkna;
    Text text;
    public bool parking;
    public bool magazyn;

    void Update()
    {
        if (text.text.Contains("[xx]:[xx]:[xx]"))
        {
            grupaOkna.blocksRaycasts = false;
            grupaOkna.alpha = 0f;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(grupaOkna.gameObject);
            // Nothing is finished during the first second after a level loads.
            if (Time.timeSinceLevelLoad > 1.0f)
            {
                // Parking is checked before magazyn, so when both flags are set only the Parking
                // component is called.
                if (parking)
                {
                    if (transform.parent.gameObject.activeInHierarchy)
                        transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Parking>().ZakonczUpgrade();
                }
                else if (magazyn)
                {
                    if (transform.parent.gameObject.activeInHierarchy)
                        transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Storehouse>().ZakonczUpgrade();
                }
                else
                {
                    if (transform.parent.gameObject.activeInHierarchy)
                    {
                        // A parent whose name contains "Building" gets ZakonczBudowe; any other
                        // parent gets ZakonczUpgrade on the same Stand.
                        if (transform.parent.gameObject.name.Contains("Building"))
                            transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Stand>().ZakonczBudowe();
                        else
                            transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Stand>().ZakonczUpgrade();
                    }
                }
            }
        }
        else
        {
            grupaOkna.blocksRaycasts = true;
            grupaOkna.alpha = 1;
            Gra.instancja.WczytajKomponentDlaWszystkichChild(grupaOkna.gameObject);
        }
    }

    
    void Start() {
        // The CanvasGroup sits on the parent, so its alpha and raycast settings cover the whole
        // window, not just this label.
        grupaOkna = transform.parent.gameObject.gameObject.AddComponent<CanvasGroup>();
        text = GetComponent<Text>();
    }
}
