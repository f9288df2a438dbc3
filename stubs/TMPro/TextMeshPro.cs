// Stand-in for TMPro.TextMeshPro (TextMeshPro package, not here): the text component placed in the world.

namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
