/*
 * Declares four empty internal classes with no members; StructLayout with LayoutKind.Auto and
 * CharSet.Auto leaves field layout and string marshalling to the runtime.
 */
namespace ArrayCopies
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class ArrayCopy42
    {
    }

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class ArrayCopy200
    {
    }

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class ArrayCopy14
    {
    }

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class ArrayCopy36
    {
    }
}
