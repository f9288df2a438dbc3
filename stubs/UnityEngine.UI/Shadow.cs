// Stand-in for UnityEngine.UI.Shadow and Outline (Unity UI, not here): hold their colour; no drawing.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Shadow : UIBehaviour
    {
        private Color shadowColor = new Color(0f, 0f, 0f, 0.5f);

        public Color effectColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }
    }

    public class Outline : Shadow
    {
    }
}
