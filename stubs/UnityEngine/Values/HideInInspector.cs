// Stand-in for UnityEngine.HideInInspector (engine not here): hides a field in the editor; the field is
// still serialized. No effect here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
