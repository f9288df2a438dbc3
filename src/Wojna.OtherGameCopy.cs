/*
 * Runs a Unity UI results screen. Awake shows either the wojna panel or the wynikiPojedynkuFanow
 * panel, depending on ResultsScreen.resultsAfterBackFromTrial. MenuStartowe and Powtorka then
 * reshape those panels in steps spaced by 0.1-second coroutine waits: they shift RectTransform
 * offsets, hide children, scroll, and finally start AnimacjaOkien.instancja.Okno. That singleton
 * is set in AnimacjaOkien.Awake, so an AnimacjaOkien must be alive before either coroutine reaches
 * its last step. The shared fields scrollOMG and results decide whether content is moved by
 * ZmienScrollBar or scrolled to an end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Wojna : MonoBehaviour
{
    [SerializeField]
    ScrollRect scrollRect, scrollRectWyniki;
    [SerializeField]
    Sprite osoba1, osoba2, piesek1, piesek0;
    [SerializeField]
    Image img1, img2;
    [SerializeField]
    Image panelImage;
    [SerializeField]
    Image panelImageWyniki;
    [SerializeField]
    GameObject wojna;
    [SerializeField]
    GameObject wynikiPojedynkuFanow;
    [SerializeField]
    Button powtorz;
    [SerializeField]
    GameObject panel;
    [SerializeField]
    GameObject panelWyniki;
    void Awake()
    {
        // Menu music is stopped on both branches; only which panel is active differs.
        if (ResultsScreen.resultsAfterBackFromTrial)
        {
            wojna.SetActive(false);
            wynikiPojedynkuFanow.SetActive(true);
            SoundManager.Instance.StopMenuSong();
        }
        else
        {
            wojna.SetActive(true);
            wynikiPojedynkuFanow.SetActive(false);
            SoundManager.Instance.StopMenuSong();
        }
    }

    void Start()
    {
        AnalyticsStats.instance.SendEvent(AnalyticsStats.Views.trial_seen, "wrench_fight");
        // Replaces the list built by the field initializer, so any counts used by the scroll
        // checks start from zero when the scene starts.
        results = new List<bool>();
    }

    void ChangeSpritesTOAnimalStyle()
    {
        img1.sprite = osoba1;
        img2.sprite = osoba2;
    }
    public void WrocDoPanduma()
    {
        SoundManager.Instance.PlayPanda();
        StartCoroutine(Wroc());
    }
    /// <summary>
    /// Waits 0.1 s after the panda sound starts, then passes "PandaScene", white and 1 to
    /// Initiate.Fade.
    /// </summary>
    private IEnumerator<WaitForSeconds> Wroc()
    {
        yield return new WaitForSeconds(0.1f);
        Initiate.Fade("PandaScene", Color.white, 1f);
    }
    public void MenuStartowe()
    {

        SoundManager.Instance.PlayBled();
        // Lowers the panel's bottom offset by 10 here; WrocGora lowers it by another 10, so the
        // total is 20.
        panel.GetComponent<RectTransform>().offsetMin = new Vector2(panel.GetComponent<RectTransform>().offsetMin.x, panel.GetComponent<RectTransform>().offsetMin.y - 10);
        // Disabling the Button component stops it taking clicks while the coroutine runs.
        powtorz.enabled = false;
        StartCoroutine(WrocGora());
    }

    private IEnumerator<WaitForSeconds> WrocGora()
    {
        // The panel image is fully transparent until the last step sets alpha back to 1.
        panelImage.color = new Color(1f, 1f, 1f, 0f);

        yield return new WaitForSeconds(0.1f);
        wojna.transform.GetChild(1).transform.localPosition -= new Vector3(0, 1000, 0);
        yield return new WaitForSeconds(0.1f);
        RectTransform contentRect = panel.GetComponent<RectTransform>();
        contentRect.offsetMin = new Vector2(contentRect.offsetMin.x, contentRect.offsetMin.y - 10);
        if (scrollOMG != null && results.Count > 8)
            ZmienScrollBar(panel, scrollOMG.GetComponent<RectTransform>());
        else
            ScrollBarGora(scrollRect);

        yield return new WaitForSeconds(0.1f);
        // Elastic is held for one 0.1 s wait and then switched to Clamped.
        scrollRect.movementType = ScrollRect.MovementType.Elastic;
        yield return new WaitForSeconds(0.1f);
        scrollRect.movementType = ScrollRect.MovementType.Clamped;
        panelImage.color = new Color(1f, 1f, 1f, 1f);
        StartCoroutine(AnimacjaOkien.instancja.Okno(wojna.transform.GetChild(1).GetComponent<RectTransform>(), true));

    }

    void ZmienScrollBar(GameObject content, RectTransform target)
    {
        // Forces layout to run so target.rect reflects any size changes made earlier in the same
        // frame.
        Canvas.ForceUpdateCanvases();

        Vector2 currentMask = Vector2.zero;

        currentMask.y = target.rect.height;

        // Subtracts the target's rect height from the content's world-space y, for example a
        // 300-high target moves the content down 300.
        content.GetComponent<RectTransform>().position = new Vector2(content.GetComponent<RectTransform>().position.x, content.GetComponent<RectTransform>().position.y - (currentMask.y));
    }
    void ScrollBarGora(ScrollRect scrollRect)
    {
        // In a ScrollRect, a normalized y of 1 is the top; ScrollBarDol uses 0 for the bottom.
        scrollRect.normalizedPosition = new Vector2(0f, 1f);
    }

    void ScrollBarDol(ScrollRect scrollRect)
    {
        scrollRect.normalizedPosition = new Vector2(0f, 0f);
    }

    /// <summary>
    /// Both scroll branches use ZmienScrollBar only while scrollOMG is non-null and results exceeds
    /// a threshold.
    /// </summary>
    GameObject scrollOMG = null;
    List<bool> results = new List<bool>();
    void Powtorka(int judgement)
    {
        var activeTxt = wojna.transform.GetChild(0);
        var previios = wojna.transform.GetChild(1);
        // Judgement 0 swaps the roles, so child 1 becomes the active text and child 0 the one
        // collapsed.
        if (judgement == 0)
        {
            activeTxt = wojna.transform.GetChild(1);
            previios = wojna.transform.GetChild(0);
        }

        // The last child of the collapsed panel is activated; the hiding loops below stop before
        // reaching it.
        GameObject punkty = previios.transform.GetChild(previios.transform.childCount - 1).gameObject;
        punkty.SetActive(true);

        if (judgement == 0 || judgement == 1)
        {
            // Hides outward from the middle child. With 6 children, index is 3: i=0 hides 3, i=1
            // hides 2 and 4, i=2 fails 5<5, hides 3, 2 and 1, shrinks and scrolls. Children 0 and
            // 5 stay. With 7 children the loop ends without reaching the else branch, so no offset
            // change or scroll happens.
            int index = (int)previios.transform.childCount / 2;
            for (int i = 0; i < index; i++)
            {
                if (index + i < previios.transform.childCount - 1)
                {
                    previios.transform.GetChild(index - i).gameObject.SetActive(false);
                    previios.transform.GetChild(index + i).gameObject.SetActive(false);
                }
                else
                {
                    for (int j = 0; j <= i; j++)
                    {
                        if (index - j >= 0) previios.transform.GetChild(index - j).gameObject.SetActive(false);
                    }
                    previios.GetComponent<RectTransform>().offsetMin = new Vector2(previios.GetComponent<RectTransform>().offsetMin.x, previios.GetComponent<RectTransform>().offsetMin.y - 1988);

                    if (scrollOMG != null && results.Count > 2)
                        ZmienScrollBar(previios.gameObject, scrollOMG.GetComponent<RectTransform>());
                    else
                        ScrollBarDol(scrollRect);
                    break;
                }
            }
        }
        else
        {
            // Same walk as above, but the bottom offset drops by 970 and the threshold is 7
            // results.
            int index = (int)previios.transform.childCount / 2;
            for (int i = 0; i < index; i++)
            {
                if (index + i < previios.transform.childCount - 1)
                {
                    previios.transform.GetChild(index - i).gameObject.SetActive(false);
                    previios.transform.GetChild(index + i).gameObject.SetActive(false);
                }
                else
                {
                    for (int j = 0; j <= i; j++)
                    {
                        if (index - j >= 0) previios.transform.GetChild(index - j).gameObject.SetActive(false);
                    }
                    previios.GetComponent<RectTransform>().offsetMin = new Vector2(previios.GetComponent<RectTransform>().offsetMin.x, previios.GetComponent<RectTransform>().offsetMin.y - 970);

                    if (scrollOMG != null && results.Count > 7)
                        ZmienScrollBar(previios.gameObject, scrollOMG.GetComponent<RectTransform>());
                    else
                        ScrollBarDol(scrollRect);
                    break;
                }
            }
        }
        StartCoroutine(Poczekaj(activeTxt, judgement));
    }

    private IEnumerator<WaitForSeconds> Poczekaj(Transform activeTxt, int judgement)
    {
        yield return new WaitForSeconds(0.1f);
        // Drops the active text by 1000 local units before the results panel is resized.
        activeTxt.transform.localPosition -= new Vector3(0, 1000, 0);

        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);

        RectTransform contentRect = panelWyniki.GetComponent<RectTransform>();
        // Judgements 0 and 1 shrink the results content by 208, any other value by 969.
        if (judgement == 0 || judgement == 1)
        {
            contentRect.offsetMin = new Vector2(contentRect.offsetMin.x, contentRect.offsetMin.y - 208);
        }
        else
        {
            contentRect.offsetMin = new Vector2(contentRect.offsetMin.x, contentRect.offsetMin.y - 969);
        }
        yield return new WaitForSeconds(0.1f);
        // Unrestricted is held for one 0.1 s wait before switching to Elastic.
        scrollRectWyniki.movementType = ScrollRect.MovementType.Unrestricted;
        yield return new WaitForSeconds(0.1f);
        scrollRectWyniki.movementType = ScrollRect.MovementType.Elastic;
        panelImageWyniki.color = new Color(1f, 1f, 1f, 1f);
        StartCoroutine(AnimacjaOkien.instancja.Okno(wynikiPojedynkuFanow.transform.GetChild(0).GetComponent<RectTransform>(), false));

        SoundManager.Instance.PlayFansBattleResults();
    }
}
