using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Snapshot of one part's progress, route, position and upgrades for a save game.
/// </summary>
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

    public void UpdateSubassemblyData(Subassembly A)
    {
        A.id = id;
        A.currentWaypoint = currentWaypoint;
        A.targetStandNumber = targetStandNumber;
        A.targetWaypoint = targetWaypoint;
        A.upgradeLevel = upgradeLevel;
        A.visibleSide = visibleSide;
        A.idealPoints = idealPoints;
        A.typ = typ;
        A.timeSpentForProduction = timeSpentForProduction;
        // Appearance is refreshed after upgradeLevel, visibleSide and typ are set, since it would
        // otherwise reflect stale values.
        A.UpdateAppearance();
        A.transform.position = currentPosition;
        A.usedMaterials = usedMaterials;

        // State is applied only after fields, appearance and position are restored, so it acts on
        // the loaded values; MoveToNextWaypoint then resumes the route from the restored waypoint.
        A.SetState(state);
        A.MoveToNextWaypoint();
    }

    public SerializableSubassembly(Subassembly A)
    {
        id = A.id;
        state = A.state;
        targetStandNumber = A.targetStandNumber;
        currentWaypoint = A.currentWaypoint;
        targetWaypoint = A.targetWaypoint;
        currentPosition = A.transform.position;
        upgradeLevel = A.upgradeLevel;
        visibleSide = A.visibleSide;
        // The dictionary reference is stored, not copied, so later changes on the part show up
        // here until serialization.
        usedMaterials = A.usedMaterials;
        idealPoints = A.idealPoints;
        timeSpentForProduction = A.timeSpentForProduction;
        typ = A.typ;
    }
}

[Serializable]
public class SerializableWholesaleBuyer
{
    public DateTime nextVisitTime;

    public void Load(Merchant merchant)
    {
        merchant.nextVisitTime = nextVisitTime;
    }

    public SerializableWholesaleBuyer(Merchant merchant)
    {
        nextVisitTime = merchant.nextVisitTime;
    }
}
