// Stand-in for UnityEngine.EventSystems.EventTriggerType (Unity UI, not here); Unity's value kept.

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerClick = 4
    }
}
