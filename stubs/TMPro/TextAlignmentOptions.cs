// Stand-in for TMPro.TextAlignmentOptions (TextMeshPro package, not here); the package's values kept.

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        TopLeft = 0x101,
        Center = 0x202,
        MidlineRight = 0x1004
    }
}
