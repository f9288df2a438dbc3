/*
 * Copies a stand's saveable values into a serializable snapshot, and writes them back onto a stand
 * through Load.
 */
using System;
using UnityEngine;

/// <summary>
/// Marked serializable, with only public fields, so Unity's serializer can write every value below.
/// </summary>
[Serializable]
public class SerializableStand
{
    public int standNumber;
    public States.StandState state;

    public int level;
    public int accuracy;
    public int durabilityMin;
    public int unitsProduced;

    public bool buildingInProgress;
    public bool upgradeInProgress;

    public float buildingTimePassed;
    public float upgradeTimePassed;

    /// <summary>
    /// Takes its values from a live stand, giving the snapshot that gets saved.
    /// </summary>
    public SerializableStand(Stand stand)
    {
        this.standNumber = stand.standNumber;
        this.state = stand.state;
        this.level = stand.level;
        this.accuracy = stand.accuracy;
        this.durabilityMin = stand.durabilityMin;
        this.unitsProduced = stand.unitsProduced;
        this.buildingInProgress = stand.buildingInProgress;
        this.upgradeInProgress = stand.upgradeInProgress;
        this.buildingTimePassed = stand.buildingTimePassed;
        this.upgradeTimePassed = stand.upgradeTimePassed;
    }

    public void Load(Stand stand)
    {
        stand.upgradeTimePassed = this.upgradeTimePassed;
        stand.buildingTimePassed = this.buildingTimePassed;
        stand.upgradeInProgress = this.upgradeInProgress;
        stand.buildingInProgress = this.buildingInProgress;
        stand.level = this.level;
        stand.accuracy = this.accuracy;
        stand.durabilityMin = this.durabilityMin;
        stand.unitsProduced = this.unitsProduced;
        // State is applied last, through SetState rather than plain assignment, so every other
        // restored value is already in place when it runs.
        stand.SetState(this.state, true);
    }
}
