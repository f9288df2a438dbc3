// Stand-in for UnityEngine.UI.Scrollbar (Unity UI, not here): holds its handle size.

namespace UnityEngine.UI
{
    public class Scrollbar : Selectable
    {
        private float handleSize = 0.2f;

        // Like Unity, kept between 0 and 1.
        public float size
        {
            get { return handleSize; }
            set { handleSize = Mathf.Clamp01(value); }
        }
    }
}
