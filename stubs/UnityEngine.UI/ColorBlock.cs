// Stand-in for UnityEngine.UI.ColorBlock (Unity UI, not here): the tints of a Selectable's states.

using System;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        private Color normal;
        private Color highlighted;

        public Color normalColor
        {
            get { return normal; }
            set { normal = value; }
        }

        public Color highlightedColor
        {
            get { return highlighted; }
            set { highlighted = value; }
        }
    }
}
