/*
 * Shows short-lived payment pop-ups with a text and a currency icon near where the player last
 * pointed. Update stores that point each frame; WlaczAnimacje clones a UI template beside it and
 * places it via AnchoredPosition, while WlaczAnimacjePlatnosciWorldSpace spawns a world-space
 * prefab there. Both clones are removed by Skasuj after a delay.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AnimacjaPlatnosci : MonoBehaviour
{
    public static AnimacjaPlatnosci instancja;
    [SerializeField] public GameObject animacja;
    private Vector3 pozycja;
    public Sprite waluta;
    public GameObject animacjaPlatnosci;

    private void Start()
    {
        instancja = this;
    }

    private void Update()
    {
        // Reset every frame, so with no touch the stored position is the world origin.
        pozycja = default(Vector3);
        if (Application.platform == RuntimePlatform.WindowsEditor) pozycja = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        else if (Input.touches.Length > 0) pozycja = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
    }

    public void WlaczAnimacje(string tekst, Color kolor, bool moneta)
    {
        GameObject animacjaPlatnosci = Instantiate(animacja);
        animacjaPlatnosci.transform.SetParent(animacja.transform.parent);
        // The template must have the icon Image at child 0 and the TextMeshPro label at child 1.
        TextMeshProUGUI tekst_zmiana = animacjaPlatnosci.transform.GetChild(1).GetComponent<TextMeshProUGUI>();
        tekst_zmiana.color = kolor;
        tekst_zmiana.text = tekst;
        // When moneta is true the template's own icon is kept.
        if (!moneta) animacjaPlatnosci.transform.GetChild(0).GetComponent<Image>().sprite = waluta;
        animacjaPlatnosci.GetComponent<RectTransform>().anchoredPosition = AnchoredPosition();
        StartCoroutine(Skasuj(animacjaPlatnosci, 2f));
    }
    private IEnumerator Skasuj(GameObject animacjaPlatnosci, float czas)
    {
        yield return new WaitForSeconds(czas);
        Destroy(animacjaPlatnosci);
    }

    public Vector3 AnchoredPosition() //sam szczyt
    {
        float wspolczynnik_szerokosci = (float)Screen.width / Screen.height;
        float ekwiwalent = wspolczynnik_szerokosci / 1.5f;
        float wspolczynnik_x = -7.7f * ekwiwalent;
        float pozostalosc_x = pozycja.x - wspolczynnik_x;
        // Example at aspect 1.5: ekwiwalent is 1 and wspolczynnik_x is -7.7, so x 0 gives 7.7 /
        // 15.4 = 0.5.
        float znak_x = pozostalosc_x / (Mathf.Abs(wspolczynnik_x + wspolczynnik_x));

        float wspolczynnik_y = (Mathf.Abs(pozycja.y - 5f) / 10f);
        wspolczynnik_y = 1 - wspolczynnik_y;

        float wspolczynnik_z = wspolczynnik_szerokosci - 1.5f;
        wspolczynnik_z /= 0.2779f;

        // Continuing the example with y 5: wspolczynnik_z is 0, giving x -120 + 890 * 0.5 = 325
        // and y 28 + 600 = 628.
        return new Vector3((-120f) + (890f + wspolczynnik_z * 165f) * znak_x, 28f + 600f * wspolczynnik_y, 0f);
    }

    public IEnumerator WlaczAnimacjePlatnosciWorldSpace(string tekst, bool moneta = true)
    {
        yield return new WaitForSeconds(0.1f);
        // The position is read after the 0.1 second wait.
        GameObject animacjaPlatnosci = Instantiate(this.animacjaPlatnosci, new Vector3(pozycja.x, pozycja.y, 0f), Quaternion.identity);
        Text tekst_zmiana = animacjaPlatnosci.transform.GetChild(0).GetChild(1).GetComponent<Text>();
        tekst_zmiana.text = tekst;
        if (!moneta) animacjaPlatnosci.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = waluta;
        StartCoroutine(Skasuj(animacjaPlatnosci, 4f));
    }
}
