/*
 * Copies a RawMaterial's number, quantity and blocked flag into a serializable object, then writes
 * blocked and quantity back onto a RawMaterial.
 */
using System;
using UnityEngine;

[Serializable]
public class SerializableRawMaterial
{
	public int number;
	public int quantity;

	public bool blocked;

	public SerializableRawMaterial(RawMaterial originalRM)
	{
		number = originalRM.number;
		quantity = originalRM.quantity;
		blocked = originalRM.blocked;
	}

	// Assign values to original RM
	public void UpdateRawMaterialWithStoredData(RawMaterial RM)
	{
		RM.blocked = blocked;
		RM.quantity = quantity;

	}
}
