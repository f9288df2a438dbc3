// Stand-ins for UnityEngine.Renderer and UnityEngine.SpriteRenderer (engine not here): nothing is
// drawn; the values are kept.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool enabledValue = true;
        private int sortingOrderValue;

        public bool enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        public int sortingOrder
        {
            get { return sortingOrderValue; }
            set { sortingOrderValue = value; }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        private Sprite spriteValue;
        private Color colorValue = Color.white;
        private bool flipXValue;
        private bool flipYValue;

        public Sprite sprite
        {
            get { return spriteValue; }
            set { spriteValue = value; }
        }

        public Color color
        {
            get { return colorValue; }
            set { colorValue = value; }
        }

        public bool flipX
        {
            get { return flipXValue; }
            set { flipXValue = value; }
        }

        public bool flipY
        {
            get { return flipYValue; }
            set { flipYValue = value; }
        }
    }
}
