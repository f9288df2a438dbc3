// Stand-in for TMPro.TMP_Text (TextMeshPro package, not here): holds its text and settings;
// no layout or drawing.

using System.Globalization;
using System.Text;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        private string shownText = "";
        private TextAlignmentOptions textAlignment = TextAlignmentOptions.TopLeft;
        private float size = 36f;
        private float maxSize = 72f;
        private bool wordWrapping = true;
        private bool autoSizeContainer;

        public string text
        {
            get { return shownText; }
            set { shownText = value; }
        }

        public TextAlignmentOptions alignment
        {
            get { return textAlignment; }
            set { textAlignment = value; }
        }

        public float fontSize
        {
            get { return size; }
            set { size = value; }
        }

        public float fontSizeMax
        {
            get { return maxSize; }
            set { maxSize = value; }
        }

        public bool enableWordWrapping
        {
            get { return wordWrapping; }
            set { wordWrapping = value; }
        }

        public bool autoSizeTextContainer
        {
            get { return autoSizeContainer; }
            // Only stores the flag; in TextMeshPro, setting it true also resizes the text's
            // RectTransform to fit the text, which this stub does not do.
            set { autoSizeContainer = value; }
        }

        // Like TextMeshPro: "{0}" in the text is replaced by the number with no decimals,
        // "{0:N}" by the number with N decimals.
        public void SetText(string sourceText, float arg0)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < sourceText.Length; i++)
            {
                char c = sourceText[i];
                int end = c == '{' ? sourceText.IndexOf('}', i) : -1;
                if (end > i)
                {
                    string inside = sourceText.Substring(i + 1, end - i - 1);
                    int decimals = -1;
                    if (inside == "0")
                    {
                        decimals = 0;
                    }
                    else if (inside.Length == 3 && inside.StartsWith("0:") && char.IsDigit(inside[2]))
                    {
                        decimals = inside[2] - '0';
                    }
                    if (decimals >= 0)
                    {
                        result.Append(arg0.ToString("F" + decimals, CultureInfo.InvariantCulture));
                        i = end;
                        continue;
                    }
                }
                result.Append(c);
            }
            text = result.ToString();
        }
    }
}
