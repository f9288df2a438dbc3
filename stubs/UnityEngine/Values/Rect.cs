// Stand-in for UnityEngine.Rect (engine not here): a plain rectangle (position and size).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Rect
    {
        private float xMin;
        private float yMin;
        private float rectWidth;
        private float rectHeight;

        public Rect(float x, float y, float width, float height)
        {
            xMin = x;
            yMin = y;
            rectWidth = width;
            rectHeight = height;
        }

        public float x
        {
            get { return xMin; }
            set { xMin = value; }
        }

        public float y
        {
            get { return yMin; }
            set { yMin = value; }
        }

        public float width
        {
            get { return rectWidth; }
            set { rectWidth = value; }
        }

        public float height
        {
            get { return rectHeight; }
            set { rectHeight = value; }
        }
    }
}
