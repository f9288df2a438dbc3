/*
 * Wraps a GameObject array in a class that Unity can serialize.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

[System.Serializable]
public class Tablica
{
    public GameObject[] tablica;
}
