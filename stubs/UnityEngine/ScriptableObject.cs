// Stand-in for UnityEngine.ScriptableObject (engine not here): a data object; CreateInstance
// makes one with its constructor.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject made = (ScriptableObject)Activator.CreateInstance(type, true);
            made.name = "";
            return made;
        }
    }
}
