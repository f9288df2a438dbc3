// Stand-in for UnityEngine.UI.SpriteState (Unity UI, not here): the sprites of a Selectable's states.

using System;

namespace UnityEngine.UI
{
    [Serializable]
    public struct SpriteState
    {
        private Sprite highlighted;
        private Sprite pressed;
        private Sprite disabled;

        public Sprite highlightedSprite
        {
            get { return highlighted; }
            set { highlighted = value; }
        }

        public Sprite pressedSprite
        {
            get { return pressed; }
            set { pressed = value; }
        }

        public Sprite disabledSprite
        {
            get { return disabled; }
            set { disabled = value; }
        }
    }
}
