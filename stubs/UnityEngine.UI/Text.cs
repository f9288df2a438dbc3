// Stand-in for UnityEngine.UI.Text (Unity UI, not here): holds its text and settings; no layout.

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        private string shownText = "";
        private TextAnchor textAlignment = TextAnchor.UpperLeft;
        private int maxSize = 40;
        private Font textFont;

        // Like Unity, null is kept as "".
        public string text
        {
            get { return shownText; }
            set { shownText = value ?? ""; }
        }

        public TextAnchor alignment
        {
            get { return textAlignment; }
            set { textAlignment = value; }
        }

        public int resizeTextMaxSize
        {
            get { return maxSize; }
            set { maxSize = value; }
        }

        public Font font
        {
            get { return textFont; }
            set { textFont = value; }
        }
    }
}
