/*
 * Data-only component: six public serialized fields and no methods of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class WierszSpolki : MonoBehaviour
{
    public string nazwaSpolki;

    public int iloscOsob;

    public int limit;

    public int punkty;

    public string opis;

    public string hashHasla;
}
