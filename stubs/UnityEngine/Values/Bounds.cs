// Stand-in for UnityEngine.Bounds (engine not here): an axis-aligned box kept as centre and size.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Bounds
    {
        private Vector3 boxCenter;
        private Vector3 boxSize;

        public Bounds(Vector3 center, Vector3 size)
        {
            boxCenter = center;
            boxSize = size;
        }

        public Vector3 center
        {
            get { return boxCenter; }
            set { boxCenter = value; }
        }

        public Vector3 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }
    }
}
