// Stand-ins for UnityEngine.Input and UnityEngine.Touch (engine not here): headless, nobody
// touches the screen, moves the mouse or presses a key.
using System;

namespace UnityEngine
{
    public class Input
    {
        public static Touch[] touches
        {
            get { return new Touch[0]; }
        }

        public static int touchCount
        {
            get { return 0; }
        }

        public static Vector3 mousePosition
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        /// <summary>
        /// Always false whatever the key, unlike Unity, which gives true in the frame the key goes
        /// down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }
    }

    public struct Touch
    {
        private Vector2 positionValue;
        private TouchPhase phaseValue;

        public Vector2 position
        {
            get { return positionValue; }
            set { positionValue = value; }
        }

        public TouchPhase phase
        {
            get { return phaseValue; }
            set { phaseValue = value; }
        }
    }
}
