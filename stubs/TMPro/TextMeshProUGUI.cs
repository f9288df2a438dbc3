// Stand-in for TMPro.TextMeshProUGUI (TextMeshPro package, not here): the UI text component.

namespace TMPro
{
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
