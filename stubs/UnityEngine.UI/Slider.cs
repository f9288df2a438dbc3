// Stand-in for UnityEngine.UI.Slider (Unity UI, not here): holds its value, kept in its range
// like Unity's. The range is scene content: Unity's default 0 to 1 unless the scene's builder sets it.

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        private float min;
        private float max = 1f;
        private float current;

        public float minValue
        {
            get { return min; }
            set { min = value; current = Mathf.Clamp(current, min, max); }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; current = Mathf.Clamp(current, min, max); }
        }

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, min, max); }
        }
    }
}
