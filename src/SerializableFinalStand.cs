/*
 * Copies a FinalStand's state, revision flag and elapsed time into a serializable snapshot. Load
 * writes those same three values back onto the FinalStand passed to it.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using States;

[Serializable]
public class SerializableFinalStand
{
    public FinalStandState state;
    public bool revisionInProgress;
    public float timePassed;

    public SerializableFinalStand(FinalStand finalStand)
    {
        state = finalStand.state;
        revisionInProgress = finalStand.revisionInProgress;
        timePassed = finalStand.timePassed;
    }

    public void Load(FinalStand finalStand)
    {
        finalStand.state = state;
        finalStand.timePassed = timePassed;
        finalStand.revisionInProgress = revisionInProgress;
    }
}
