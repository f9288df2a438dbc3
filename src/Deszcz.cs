/*
 * Keeps one persistent rain effect that, once started, clones a hidden template child three times
 * per frame and lets each clone fall and disappear. The first instance survives scene loads;
 * reaching the first second of a newly loaded scene stops spawning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Deszcz : MonoBehaviour
{
    public static Deszcz instancja;
    GameObject mato;

    public bool trwaAnimacja = false;
    public bool rozpoczetoAnimacje;
    bool zwiekszaj = false;
    public Text percent;
    
    void Start()
    {
        // A later copy removes its whole parent hierarchy, so the first instance's hierarchy is
        // the only one kept across loads.
        if (instancja != null)
        {
            Destroy(this.transform.parent.gameObject);
            return;
        }

        instancja = this;
        // The first child is the drop template; clones are placed beside it under the same parent.
        mato = this.transform.GetChild(0).gameObject;
        DontDestroyOnLoad(this.transform.parent.gameObject);
    }

    public void StartAnimacji()
    {
        StartCoroutine(RozpocznijAnimacje());
    }

    public IEnumerator RozpocznijAnimacje()
    {
        zwiekszaj = true;
        trwaAnimacja = true;
        while (trwaAnimacja)
        {
            // Each clone is offset randomly between -100 and 1000 horizontally and 100 upward from
            // the template, and scaled by 2 to 4.
            for (int i = 0; i < 3; i++)
            {
                GameObject obj = Instantiate(mato);
                obj.transform.SetParent(mato.transform.parent);
                obj.SetActive(true);
                RectTransform rect = obj.GetComponent<RectTransform>();
                rect.anchoredPosition = mato.GetComponent<RectTransform>().anchoredPosition;
                rect.anchoredPosition += new Vector2(UnityEngine.Random.Range(-100f, 1000f), 100f);
                float scale = UnityEngine.Random.Range(2f, 4f);
                rect.localScale = new Vector3(scale, scale, 1);
                StartCoroutine(Spadek(rect, UnityEngine.Random.Range(2.55f, 5f)));
            }
            yield return null;
        }

    }
    private void Update()
    {
        // Drops already falling keep moving after spawning stops.
        if(Time.timeSinceLevelLoad < 1 && trwaAnimacja)
        {
            trwaAnimacja = false;
        }
    }

    IEnumerator Spadek(RectTransform krople, float predkosc)
    {
        // Motion is per frame, not scaled by elapsed time.
        while (krople.anchoredPosition.y > -700)
        {
            krople.anchoredPosition -= new Vector2(0 , predkosc);
            // Speed doubles only while at most 5: 2.55 becomes 5.1 after one frame and then stays,
            // while 5 becomes 10.
            if(zwiekszaj && predkosc <= 5f)
            {
                predkosc = predkosc * 2f;
            }
            yield return null;
        }

        Destroy(krople.gameObject);
    }

}
