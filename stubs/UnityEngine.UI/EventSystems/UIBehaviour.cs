// Stand-in for UnityEngine.EventSystems.UIBehaviour (Unity UI, not here): the base of the UI components.

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }
}
