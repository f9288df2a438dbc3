// Stand-in for UnityEngine.SerializeField (engine not here): marks a private field the engine fills
// when it builds a scene.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
