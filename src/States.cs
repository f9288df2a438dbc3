/*
 * Defines a MonoBehaviour with no behaviour of its own, holding only a nested storehouse-state
 * enum.
 */
using UnityEngine;

public class States : MonoBehaviour
{
    public enum StorehouseState
    {
        /// <summary>
        /// First member, so it is the enum's default value.
        /// </summary>
        None,
        Production, 
        Ready,
        Upgrading
    }
}
