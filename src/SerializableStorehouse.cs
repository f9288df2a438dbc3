/*
 * Snapshots a Storehouse into serializable fields and writes them back onto a live storehouse. The
 * constructor copies each scalar field and wraps every raw material. Load restores the fields and
 * hands each stored raw material its live counterpart, paired by number.
 */
using System;
using System.Collections.Generic;
using States;

[Serializable]
public class SerializableStorehouse {
    public List<SerializableRawMaterial> rawMaterials;
    public StorehouseState state;
    public int capacity;
    public float upgradeTimePassed;
    public bool upgradeInProgress;
    public int unblockedRawMaterialsCount;
    public int level;
    public void Load(Storehouse storehouse) {
        // A zero capacity is read as "no saved data", so the storehouse keeps its current values.
        if (capacity == 0) {
            return;
        }
        storehouse.upgradeTimePassed = upgradeTimePassed;
        storehouse.upgradeInProgress = upgradeInProgress;
        storehouse.state = state;
        storehouse.capacity = capacity;
        storehouse.level = level;
        storehouse.unblockedRawMaterialsCount = unblockedRawMaterialsCount;
        // Pairing is by number, not by list position, so the saved order need not match the live
        // list.
        foreach (RawMaterial rawMaterial in storehouse.rawMaterials) {
            rawMaterials.Find(stored => stored.number == rawMaterial.number).UpdateRawMaterialWithStoredData(rawMaterial);
        }
    }
    public SerializableStorehouse(Storehouse storehouse) {
        // Only Upgrading survives a save; every other state is stored, and later restored, as
        // Ready.
        if (storehouse.state == StorehouseState.Upgrading) {
            state = StorehouseState.Upgrading;
        } else {
            state = StorehouseState.Ready;
        }
        capacity = storehouse.capacity;
        level = storehouse.level;
        upgradeTimePassed = storehouse.upgradeTimePassed;
        upgradeInProgress = storehouse.upgradeInProgress;
        unblockedRawMaterialsCount = storehouse.unblockedRawMaterialsCount;
        rawMaterials = new List<SerializableRawMaterial>();
        foreach (RawMaterial rawMaterial in storehouse.rawMaterials) {
            rawMaterials.Add(new SerializableRawMaterial(rawMaterial));
        }
    }
}
