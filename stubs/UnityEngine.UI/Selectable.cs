// Stand-in for UnityEngine.UI.Selectable (Unity UI, not here): the base of the controls; it holds
// whether it is interactable and its state tints and sprites; no transitions are shown.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        private bool canInteract = true;
        private ColorBlock stateColors = DefaultColors();
        private SpriteState stateSprites;

        public bool interactable
        {
            get { return canInteract; }
            set { canInteract = value; }
        }

        public ColorBlock colors
        {
            get { return stateColors; }
            set { stateColors = value; }
        }

        public SpriteState spriteState
        {
            get { return stateSprites; }
            set { stateSprites = value; }
        }

        // Unity's default tints: white, and 245/255 grey when highlighted.
        private static ColorBlock DefaultColors()
        {
            ColorBlock block = new ColorBlock();
            block.normalColor = new Color(1f, 1f, 1f, 1f);
            block.highlightedColor = new Color(245f / 255f, 245f / 255f, 245f / 255f, 1f);
            return block;
        }
    }
}
