/*
 * Captures the state of live Subassembly and Merchant objects into plain serializable fields, then
 * writes it back onto existing objects. Each constructor takes the snapshot, and
 * UpdateSubassemblyData or Load restores it onto a target instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SerializableSubassembly
{
    public int id;
    public States.SubassemblyState state;
    public int targetStandNumber;
    public int currentWaypoint, targetWaypoint;
    public Vector3 currentPosition;

    public int upgradeLevel;
    public int visibleSide;
    public Dictionary<int, int> usedMaterials;

    public int idealPoints;
    public float timeSpentForProduction;

    public string typ;

    /// <summary>
    /// Every field is assigned before SetState and MoveToNextWaypoint run, so those calls see the
    /// loaded ids, waypoints, stand number and position rather than the object's previous values.
    /// </summary>
    public void UpdateSubassemblyData(Subassembly subassembly)
    {
        subassembly.id = id;
        subassembly.currentWaypoint = currentWaypoint;
        subassembly.targetStandNumber = targetStandNumber;
        subassembly.targetWaypoint = targetWaypoint;
        subassembly.upgradeLevel = upgradeLevel;
        subassembly.visibleSide = visibleSide;
        subassembly.idealPoints = idealPoints;
        subassembly.typ = typ;
        subassembly.timeSpentForProduction = timeSpentForProduction;
        subassembly.UpdateAppearance();
        subassembly.transform.position = currentPosition;
        // The dictionary reference is assigned, so the subassembly and this snapshot share one
        // instance.
        subassembly.usedMaterials = usedMaterials;

        subassembly.SetState(state);
        subassembly.MoveToNextWaypoint();
    }

    public SerializableSubassembly(Subassembly subassembly)
    {
        id = subassembly.id;
        state = subassembly.state;
        targetStandNumber = subassembly.targetStandNumber;
        currentWaypoint = subassembly.currentWaypoint;
        targetWaypoint = subassembly.targetWaypoint;
        // Position comes from the transform rather than a field on Subassembly, and is written
        // back to the transform on restore.
        currentPosition = subassembly.transform.position;
        upgradeLevel = subassembly.upgradeLevel;
        visibleSide = subassembly.visibleSide;
        // Stores the same dictionary reference, not a copy.
        usedMaterials = subassembly.usedMaterials;
        idealPoints = subassembly.idealPoints;
        timeSpentForProduction = subassembly.timeSpentForProduction;
        typ = subassembly.typ;
    }
}

[Serializable]
public class SerializableWholesaleBuyer
{
    public DateTime nextVisitTime;

    /// <summary>
    /// Restores only the next visit time onto the given merchant.
    /// </summary>
    public void Load(Merchant merchant)
    {
        merchant.nextVisitTime = nextVisitTime;
    }

    public SerializableWholesaleBuyer(Merchant merchant)
    {
        nextVisitTime = merchant.nextVisitTime;
    }
}
