// Stand-in for UnityEngine.UnityException: what the engine throws for a wrong call (engine not here).
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
