/*
 * Switches groups of scene objects on or off, driven by two inspector-filled lists. Start
 * activates every object in wlaczone and deactivates every object in wylaczone. While
 * Deszcz.instancja reports trwaAnimacja, it leaves one object with a matching name untouched. The
 * private ustawObiektyWliczone variants repeat the same two loops with other on/off combinations
 * and other skipped names, reading the same lists and the same Deszcz state.
 */
using System.Collections.Generic;
using UnityEngine;

public class StartGry : MonoBehaviour
{
    /// <summary>
    /// Entries here are read through g.name with no null check, so each must reference an existing
    /// object.
    /// </summary>
    public List<GameObject> wlaczone;
    /// <summary>
    /// Null entries in this list are skipped by every method below.
    /// </summary>
    public List<GameObject> wylaczone;
    void Start()
    {
        foreach (GameObject g in wlaczone)
        {
                // The skip needs all three conditions to hold. Without a Deszcz instance, the
                // named object is activated like the rest, and the name must match exactly, spaces
                // included.
                if (g.name == "Loading panel" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                    continue;
                g.SetActive(true);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(false);
        }
    }
    /// <summary>
    /// Works like Start, but the skipped name has a trailing space, so an object named without it
    /// is not spared.
    /// </summary>
    private void ustawObiektyWliczone2()
    {
        foreach (GameObject g in wlaczone)
        {
                if (g.name == "Zatrudniony " && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                    continue;
                g.SetActive(true);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(false);
        }
    }
    /// <summary>
    /// Turns both lists off, still leaving the matching object as it is while the animation runs.
    /// </summary>
    private void ustawObiektyWliczone()
    {
        foreach (GameObject g in wlaczone)
        {
                if (g.name == " " && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                    continue;
                g.SetActive(false);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(false);
        }
    }
    /// <summary>
    /// Inverts Start, turning wlaczone objects off and wylaczone objects on.
    /// </summary>
    private void ustawObiektyWliczone1()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "tak" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
            g.SetActive(false);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(true);
        }
    }

    /// <summary>
    /// Turns every object in both lists on.
    /// </summary>
    private void ustawObiektyWliczone11()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "tak" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
            g.SetActive(true);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(true);
        }
    }
    private void ustawObiektyWliczone0()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "OpisZakladki " && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
                g.SetActive(true);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(true);
        }
    }

    private void ustawObiektyWliczone3()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "TotalCoins" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
            g.SetActive(true);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(false);
        }
    }
    /// <summary>
    /// Turns both lists off, like ustawObiektyWliczone, but with another skipped name.
    /// </summary>
    private void ustawObiektyWliczone0A()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "Bonificación para la venta de automóviles:" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
                g.SetActive(false);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(false);
        }
    }

    /// <summary>
    /// Same on/off pattern as ustawObiektyWliczone1, differing only in which name is spared during
    /// the animation.
    /// </summary>
    private void ustawObiektyWliczone4()
    {
        foreach (GameObject g in wlaczone)
        {
            if (g.name == "getText" && Deszcz.instancja != null && Deszcz.instancja.trwaAnimacja)
                continue;
            g.SetActive(false);
        }
        foreach (GameObject g in wylaczone)
        {
            if (g != null)
                g.SetActive(true);
        }
    }
}
