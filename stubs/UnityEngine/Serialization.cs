// Stand-in for the UnityEngine.Serialization namespace: the game imports it but uses nothing in
// it; this one engine type (unused) makes the namespace exist.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName)
        {
        }
    }
}
