// Stand-in for UnityEngine.EventSystems.BaseEventData (Unity UI, not here): the argument of an
// EventTrigger's callbacks; it carries nothing here.

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }
}
