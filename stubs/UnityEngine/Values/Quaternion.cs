// Stand-in for UnityEngine.Quaternion (engine not here): a rotation built from Euler angles (degrees,
// Unity's Z, then X, then Y order) and read back as Euler angles.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        public static Quaternion Euler(Vector3 euler)
        {
            double toHalfRadians = Math.PI / 360.0;
            double cx = Math.Cos(euler.x * toHalfRadians), sx = Math.Sin(euler.x * toHalfRadians);
            double cy = Math.Cos(euler.y * toHalfRadians), sy = Math.Sin(euler.y * toHalfRadians);
            double cz = Math.Cos(euler.z * toHalfRadians), sz = Math.Sin(euler.z * toHalfRadians);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz),
                                  (float)(sy * cx * cz - cy * sx * sz),
                                  (float)(cy * cx * sz - sy * sx * cz),
                                  (float)(cy * cx * cz + sy * sx * sz));
        }

        // Euler angles in degrees, each in [0, 360).
        public Vector3 eulerAngles
        {
            get
            {
                double sinX = 2.0 * (w * x - y * z);
                double ex, ey, ez;
                if (sinX >= 0.9999999)
                {
                    ex = Math.PI / 2.0;
                    ey = Math.Atan2(2.0 * (w * y - x * z), 1.0 - 2.0 * (y * y + z * z));
                    ez = 0.0;
                }
                else if (sinX <= -0.9999999)
                {
                    ex = -Math.PI / 2.0;
                    ey = Math.Atan2(2.0 * (w * y - x * z), 1.0 - 2.0 * (y * y + z * z));
                    ez = 0.0;
                }
                else
                {
                    ex = Math.Asin(sinX);
                    ey = Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
                    ez = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
                }
                return new Vector3(ToDegrees(ex), ToDegrees(ey), ToDegrees(ez));
            }
            set { this = Euler(value); }
        }

        private static float ToDegrees(double radians)
        {
            double degrees = radians * 180.0 / Math.PI % 360.0;
            if (degrees < 0.0)
            {
                degrees += 360.0;
            }
            return (float)degrees;
        }
    }
}
