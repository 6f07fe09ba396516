// Stand-in for UnityEngine.Quaternion (Unity engine stand-in, see README.md). Euler angles are in
// degrees and in Unity's order: z, then x, then y.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Quaternion, this one has no operators, no identity and no Slerp.
    /// </summary>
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

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float length = MathF.Sqrt(axis.sqrMagnitude);
            float half = angle * MathF.PI / 360f;
            float s = length > 0f ? MathF.Sin(half) / length : 0f;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            float k = MathF.PI / 360f;
            float cx = MathF.Cos(x * k), sx = MathF.Sin(x * k);
            float cy = MathF.Cos(y * k), sy = MathF.Sin(y * k);
            float cz = MathF.Cos(z * k), sz = MathF.Sin(z * k);
            return new Quaternion(
                sx * cy * cz + cx * sy * sz,
                cx * sy * cz - sx * cy * sz,
                cx * cy * sz - sx * sy * cz,
                cx * cy * cz + sx * sy * sz);
        }

        /// <summary>The rotation as Euler angles in degrees, each in [0, 360).</summary>
        internal Vector3 eulerAngles
        {
            // This has only a getter, and it is internal. Unity's eulerAngles is public and can
            // also be set.
            get
            {
                float m12 = 2f * (y * z - w * x);
                float m02 = 2f * (x * z + w * y);
                float m22 = 1f - 2f * (x * x + y * y);
                float m10 = 2f * (x * y + w * z);
                float m11 = 1f - 2f * (x * x + z * z);
                float ax = MathF.Asin(Math.Clamp(-m12, -1f, 1f));
                return new Vector3(Degrees(ax), Degrees(MathF.Atan2(m02, m22)), Degrees(MathF.Atan2(m10, m11)));
            }
        }

        static float Degrees(float radians)
        {
            float degrees = radians * 180f / MathF.PI + 360f;
            return degrees >= 360f ? degrees - 360f : degrees;
        }
    }
}
