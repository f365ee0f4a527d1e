// Stand-in for the Unity engine: only what the project's scripts call, doing the real work.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 back => new Vector3(0, 0, -1);
        internal float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({Format(x)}, {Format(y)}, {Format(z)})";

        // Two decimals, and no "-0.00".
        internal static string Format(float value) => (Math.Round(value, 2) + 0.0).ToString("F2", CultureInfo.InvariantCulture);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 t = Cross(q, v) * 2f;
            return v + t * q.w + Cross(q, t);
        }

        static Vector3 Cross(Quaternion q, Vector3 v) => new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float half = angle * MathF.PI / 360f, s = MathF.Sin(half) / axis.magnitude;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
        }

        // Turns about z, then x, then y.
        public static Quaternion Euler(Vector3 e) =>
            AngleAxis(e.y, Vector3.up) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, new Vector3(0, 0, 1));

        // Faces forward with the world's up kept up.
        public static Quaternion LookRotation(Vector3 forward) => Euler(new Vector3(
            -MathF.Asin(forward.y / forward.magnitude) * 180f / MathF.PI, MathF.Atan2(forward.x, forward.z) * 180f / MathF.PI, 0));

        // t is clamped to [0, 1] and the result normalized.
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
            float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        public override string ToString() => $"({Vector3.Format(x)}, {Vector3.Format(y)}, {Vector3.Format(z)}, {Vector3.Format(w)})";
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// Reseeds System.Random, so a seed gives a different sequence from the one Unity's own
        /// generator gives for the same seed.
        /// </summary>
        public static void InitState(int seed) => random = new System.Random(seed);

        // max excluded
        public static int Range(int min, int max) => random.Next(min, max);

        // max included
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    // Fixed 0.02 s frames, stepped by Engine.Frame.
    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float time => (float)Engine.Now;
    }
}
