// Stand-in for UnityEngine.UI.Image (Unity UI, not here): holds its sprite and settings; no drawing.

namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        private Sprite shownSprite;
        private bool keepAspect;
        private float fill = 1f;

        public Sprite sprite
        {
            get { return shownSprite; }
            set { shownSprite = value; }
        }

        public bool preserveAspect
        {
            get { return keepAspect; }
            set { keepAspect = value; }
        }

        // Like Unity, kept between 0 and 1.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
