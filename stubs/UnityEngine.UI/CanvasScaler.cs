// Stand-in for UnityEngine.UI.CanvasScaler (Unity UI, not here): holds its setting; scales nothing.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        private float pixelsPerUnit = 1f;

        public float dynamicPixelsPerUnit
        {
            get { return pixelsPerUnit; }
            set { pixelsPerUnit = value; }
        }
    }
}
