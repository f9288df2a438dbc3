// Stand-in for UnityEngine.EventSystems.EventTrigger (Unity UI, not here): holds its entries;
// no pointer events arrive, so nothing calls them unless the player's part invokes an entry's callback.

using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public class EventTrigger : MonoBehaviour
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        private List<Entry> entries;

        public List<Entry> triggers
        {
            get
            {
                if (entries == null)
                {
                    entries = new List<Entry>();
                }
                return entries;
            }
            set
            {
                entries = value;
            }
        }
    }
}
