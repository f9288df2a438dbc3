// Stand-in for TMPro.TMP_InputField (TextMeshPro package, not here): the game only declares a
// field of this type.

using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
    }
}
