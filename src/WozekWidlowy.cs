/*
 * Drives this object along a straight line from start to koniec and back, frame by frame in
 * Update, with postep as the lerp factor and hamowanie as braking. RozpocznijJazde begins an
 * outbound run. When postep reaches 1, Cofaj is scheduled a second later, leaves the crate and
 * starts the return, which ends with both flags cleared. The other public methods only rewrite or
 * read the two direction flags, the crate's visibility and position, postep, hamowanie, klatka and
 * the static instancja.
 */
using TMPro;
using UnityEngine;
using System.Linq;

public class WozekWidlowy : MonoBehaviour
{
    public GameObject start;
    public GameObject koniec;
    /// <summary>
    /// Direction flags read by Update; both may be true at once, in which case both branches run
    /// and the return lerp sets the final position.
    /// </summary>
    bool jazdaZPowrotem = false;
    bool jazdaTam = false;
    /// <summary>
    /// Lerp factor; values above 1 are harmless for position because Vector3.Lerp clamps it.
    /// </summary>
    float postep = 0;
    /// <summary>
    /// Braking built up during the outbound slowdown and paid back at the start of the return trip.
    /// </summary>
    float hamowanie;
    public GameObject skrzynka;
    /// <summary>
    /// Set to the last instance that ran Start or one of the reset methods.
    /// </summary>
    public static WozekWidlowy instancja;
    /// <summary>
    /// Counts return-trip frames for lowering the crate; set only by RozpocznijJazde and the
    /// PrzygotujJazde methods.
    /// </summary>
    private int klatka;

    public void ResetAnimacja()
    {
        skrzynka.SetActive(true);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = false;
        instancja = this;
    }

    public bool CzyWRuchu()
    {
        bool two = true;
        // True while either trip is active; comparing with two is the same as reading
        // jazdaZPowrotem.
        return jazdaTam || jazdaZPowrotem == two;
    }

    public void Start()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = false;
        instancja = this;
    }

    public bool WozekStoi()
    {
        return !jazdaTam && !jazdaZPowrotem;
    }

    /// <summary>
    /// With postep above 1 and jazdaTam set, the next Update keeps the object at koniec and
    /// schedules Cofaj.
    /// </summary>
    public void PrzygotujJazde3()
    {
        skrzynka.SetActive(true);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        postep = 44f;
        hamowanie = 1156f;
        jazdaTam = true;
        klatka = 1;
        skrzynka.transform.localPosition = new Vector3(142f, 118f, 1081f);
    }

    public bool CzyWRuchu2()
    {
        bool two = true;
        return jazdaTam || jazdaZPowrotem == two;
    }

    public bool CzyWRuchu3()
    {
        bool two = true;
        return jazdaTam || jazdaZPowrotem == two;
    }

    public bool WozekStoi2()
    {
        return !jazdaTam && !jazdaZPowrotem;
    }

    public void UstawPowrot()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    /// <summary>
    /// True only on the return leg with no outbound run; CzyNieWraca returns its negation.
    /// </summary>
    public bool CzyTylkoWraca()
    {
        bool two = true;
        return !jazdaTam && jazdaZPowrotem == two;
    }

    /// <summary>
    /// Sets both flags, so Update runs both branches every frame.
    /// </summary>
    public void UstawNaStarcie2()
    {
        skrzynka.SetActive(true);
        gameObject.transform.position = start.transform.position;
        jazdaTam = true;
        jazdaZPowrotem = true;
        instancja = this;
    }

    /// <summary>
    /// jazdaTam stays false, so nothing moves until a direction flag is set elsewhere.
    /// </summary>
    public void PrzygotujJazde()
    {
        skrzynka.SetActive(true);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        postep = 1486f;
        hamowanie = 1004f;
        jazdaTam = false;
        klatka = 1;
        skrzynka.transform.localPosition = new Vector3(1030f, 1215f, 712f);
    }

    public void Przyjedz()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    /// <summary>
    /// postep is not reset here, so the outbound run resumes from whatever factor is left.
    /// </summary>
    public void UstawNaStarcie()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = true;
        jazdaZPowrotem = false;
        instancja = this;
    }

    public bool MoznaWlaczycAnimacje()
    {
        return !jazdaTam && !jazdaZPowrotem;
    }

    private void ZnikanieSkrzyni()
    {
        skrzynka.SetActive(false);
    }

    public void UstawNaStarcie3()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = true;
        jazdaZPowrotem = true;
        instancja = this;
    }

    /// <summary>
    /// Fresh outbound run: progress and braking zeroed, child 0 shown, crate hidden and returned to
    /// its local offset.
    /// </summary>
    public void RozpocznijJazde()
    {
        skrzynka.SetActive(false);
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
        postep = 0f;
        hamowanie = 0f;
        jazdaTam = true;
        klatka = 0;
        skrzynka.transform.localPosition = new Vector3(1.649999f, -0.438f, 0f);
    }

    private void ZostawSkrzynke()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        skrzynka.SetActive(true);
    }

    public void PrzygotujJazde2()
    {
        skrzynka.SetActive(true);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        postep = 1925f;
        hamowanie = 1567f;
        jazdaTam = true;
        klatka = 0;
        skrzynka.transform.localPosition = new Vector3(1965f, 1054f, 1556f);
    }

    public void Zjedz()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    public void UstawNaStarcie4()
    {
        skrzynka.SetActive(true);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    public bool CzyNieWraca2()
    {
        return jazdaTam || !jazdaZPowrotem;
    }

    public void PrzygotujJazde4()
    {
        skrzynka.SetActive(false);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        postep = 175f;
        hamowanie = 1027f;
        jazdaTam = false;
        klatka = 0;
        skrzynka.transform.localPosition = new Vector3(802f, 393f, 1840f);
    }

    public bool WozekStoi3()
    {
        return !jazdaTam && !jazdaZPowrotem;
    }

    public bool CzyTylkoWraca2()
    {
        bool two = true;
        return !jazdaTam && jazdaZPowrotem == two;
    }

    public void UstawNaStarcie5()
    {
        skrzynka.SetActive(true);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    public void UstawNaStarcie6()
    {
        skrzynka.SetActive(true);
        gameObject.transform.position = start.transform.position;
        jazdaTam = true;
        jazdaZPowrotem = false;
        instancja = this;
    }

    void Update()
    {
        if (jazdaTam)
        {
            // From 0 at 0.002 per frame this stretch takes about 450 frames.
            if (postep < 0.9f)
            {
                postep += 0.002f;
            }
            else
            {
                // With hamowanie starting at 0 the step shrinks by 0.00002 per frame and hits the
                // 0.0001 floor after about 95 frames.
                hamowanie += 0.00002f;
                postep += Mathf.Max(0.002f - hamowanie, 0.0001f);
            }

            gameObject.transform.position = Vector3.Lerp(start.transform.position, koniec.transform.position, postep);

            if (postep >= 1)
            {
                // Cofaj runs after one second and switches to the return trip with postep reset to
                // 0.
                Invoke("Cofaj", 1f);
            }
        }

        if (jazdaZPowrotem)
        {
            // The return inherits the outbound braking and pays it back 0.00002 per frame, so the
            // object speeds up gradually. With a large hamowanie such as 1004 from PrzygotujJazde,
            // every step here stays at 0.0001, about 1000 frames for this stretch.
            if (postep < 0.1f)
            {
                if (hamowanie > 0.00002f)
                {
                    hamowanie -= 0.00002f;
                }

                postep += Mathf.Max(0.002f - hamowanie, 0.0001f);
            }
            else
            {
                postep += 0.002f;
            }

            // start and koniec are swapped, since postep restarts at 0 for the return.
            gameObject.transform.position = Vector3.Lerp(koniec.transform.position, start.transform.position, postep);

            // Clearing both flags makes WozekStoi and MoznaWlaczycAnimacje return true.
            if (postep >= 1)
            {
                jazdaTam = false;
                jazdaZPowrotem = false;
                skrzynka.SetActive(false);
            }

            // klatka values 56 to 79 lower the crate 24 times by 0.00125, 0.03 local units in
            // total. From 80 on the counter stops.
            if (klatka < 80)
            {
                if (klatka > 55)
                {
                    skrzynka.transform.localPosition -= new Vector3(0, 0.00125f, 0);
                }

                klatka++;
            }
        }
    }

    public void UstawNaStarcie7()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = true;
        jazdaZPowrotem = true;
        instancja = this;
    }

    public bool CzyNieWraca()
    {
        return jazdaTam || !jazdaZPowrotem;
    }

    /// <summary>
    /// Unlike the other PrzygotujJazde methods, this hides child 1 rather than child 0.
    /// </summary>
    public void PrzygotujJazde5()
    {
        skrzynka.SetActive(true);
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        postep = 764f;
        hamowanie = 1237f;
        jazdaTam = true;
        klatka = 1;
        skrzynka.transform.localPosition = new Vector3(758f, 1734f, 1062f);
    }

    public void UstawPowrot2()
    {
        skrzynka.SetActive(false);
        gameObject.transform.position = start.transform.position;
        jazdaTam = false;
        jazdaZPowrotem = true;
        instancja = this;
    }

    public bool CzyTylkoWraca3()
    {
        bool two = true;
        return !jazdaTam && jazdaZPowrotem == two;
    }

    /// <summary>
    /// Invoked by name from Update. klatka is left as the last RozpocznijJazde or PrzygotujJazde
    /// call set it, so the crate-lowering count starts from there.
    /// </summary>
    private void Cofaj()
    {
        ZostawSkrzynke();
        jazdaTam = false;
        jazdaZPowrotem = true;
        postep = 0f;
    }
}
