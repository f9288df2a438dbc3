// Stand-in for UnityEngine.Random (engine not here): draws from a System.Random with Unity's ranges
// (int max exclusive, float max inclusive). InitState reseeds it, as in Unity.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static System.Random source = new System.Random();

        public static void InitState(int seed)
        {
            source = new System.Random(seed);
        }

        // A number in [0, 1], both ends included.
        public static float value
        {
            get { return (float)(source.Next() / (double)(int.MaxValue - 1)); }
        }

        // min inclusive, max inclusive.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // min inclusive, max exclusive; min when they are equal; when max < min, a number in (max, min].
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return (int)source.NextInt64(min, max);
            }
            if (min > max)
            {
                return (int)(min - source.NextInt64(0, (long)min - max));
            }
            return min;
        }
    }
}
