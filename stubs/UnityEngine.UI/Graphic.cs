// Stand-in for UnityEngine.UI.Graphic and MaskableGraphic (Unity UI, not here): a colour, no drawing.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color graphicColor = new Color(1f, 1f, 1f, 1f);

        public Color color
        {
            get { return graphicColor; }
            set { graphicColor = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
