// Stand-in for UnityEngine.EventSystems.EventSystem (Unity UI, not here): no input is read.
// The selected object is what the player's part (a test, or the start's caller) last selected
// with SetSelectedGameObject, as a click on a button does in Unity.

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static EventSystem live;

        private GameObject selected;

        // The scene's EventSystem; if there is none, one is made on first use. (The engine sends
        // no messages to stand-ins, so it is looked up rather than set by OnEnable.)
        public static EventSystem current
        {
            get
            {
                if (live == null)
                {
                    live = (EventSystem)Object.FindObjectOfType(typeof(EventSystem));
                }
                if (live == null)
                {
                    live = new GameObject("EventSystem").AddComponent<EventSystem>();
                }
                return live;
            }
            set
            {
                live = value;
            }
        }

        public GameObject currentSelectedGameObject
        {
            get { return selected; }
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            this.selected = selected;
        }

        // No pointer here, so it is never over a UI object.
        public bool IsPointerOverGameObject()
        {
            return false;
        }
    }
}
