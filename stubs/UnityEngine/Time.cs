// Stand-in for UnityEngine.Time: a simulated clock. Each frame (Engine.Step) advances the unscaled
// clocks by Engine.FrameTime and Time.time by that times timeScale (engine not here).
namespace UnityEngine
{
    public sealed class Time
    {
        private static float timeValue;
        private static float unscaledTimeValue;
        private static float timeScaleValue = 1f;
        internal static float levelLoadTime;
        internal static float fixedTimeValue;
        internal static int frameCountValue;

        private Time()
        {
        }

        public static float time
        {
            get { return timeValue; }
        }

        public static float unscaledTime
        {
            get { return unscaledTimeValue; }
        }

        /// <summary>
        /// Follows the simulated unscaled clock, not the wall clock as in Unity, so it stands still
        /// between frames.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return unscaledTimeValue; }
        }

        public static float deltaTime
        {
            get { return Engine.FrameTime * timeScaleValue; }
        }

        /// <summary>
        /// Unity smooths this over recent frames; here it is plain deltaTime.
        /// </summary>
        public static float smoothDeltaTime
        {
            get { return deltaTime; }
        }

        public static float timeSinceLevelLoad
        {
            get { return timeValue - levelLoadTime; }
        }

        public static float fixedTime
        {
            get { return fixedTimeValue; }
        }

        public static int frameCount
        {
            get { return frameCountValue; }
        }

        public static float timeScale
        {
            get { return timeScaleValue; }
            set
            {
                if (value < 0f)
                {
                    Debug.LogError("Time.timeScale is out of range. The value must be greater than or equal to 0.");
                    return;
                }
                timeScaleValue = value;
            }
        }

        internal static void Advance(float unscaledDelta)
        {
            unscaledTimeValue += unscaledDelta;
            timeValue += unscaledDelta * timeScaleValue;
        }

        internal static void ResetClock()
        {
            timeValue = 0f;
            unscaledTimeValue = 0f;
            timeScaleValue = 1f;
            levelLoadTime = 0f;
            fixedTimeValue = 0f;
            frameCountValue = 0;
        }
    }
}
