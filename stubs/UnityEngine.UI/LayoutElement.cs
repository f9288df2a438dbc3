// Stand-in for UnityEngine.UI.LayoutElement (Unity UI, not here): holds its preferred height; no layout.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour
    {
        // -1 means unset, as in Unity.
        private float height = -1f;

        public float preferredHeight
        {
            get { return height; }
            set { height = value; }
        }
    }
}
