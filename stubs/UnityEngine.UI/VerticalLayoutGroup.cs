// Stand-in for UnityEngine.UI.VerticalLayoutGroup (Unity UI, not here): arranges nothing; the
// game only turns it on and off (Behaviour.enabled).

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : UIBehaviour
    {
    }
}
