// Stand-in for the Unity engine, which can't be had here: the vector and rotation arithmetic that
// the scripts call, done for real. Not the engine itself.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Vector and rotation arithmetic computed as Unity computes it: differences, lengths and cross
    /// products of vectors, stepping toward a point, and building and blending rotations. It is
    /// done with real float math, so positions and rotations in the tests come out as numbers.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        internal float magnitude
        {
            get { return MathF.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        internal Vector3 normalized
        {
            // A zero-length vector gives NaN components here, unlike Unity, whose normalized
            // returns the zero vector when the length is too small.
            get { var length = magnitude; return new Vector3(x / length, y / length, z / length); }
        }

        /// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target - current;
            var distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0)
                return target;
            var step = maxDistanceDelta / distance;
            return new Vector3(current.x + toTarget.x * step, current.y + toTarget.y * step, current.z + toTarget.z * step);
        }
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

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>The rotation whose forward (z) axis points along forward, with its up toward upwards.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            if (forward.magnitude == 0)
                return identity;
            var f = forward.normalized;
            var r = Vector3.Cross(upwards, f).normalized;
            var u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                var s = MathF.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                var s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                var s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            var t = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        /// <summary>Turns from a toward b by the fraction t (0 to 1) of the angle between them.</summary>
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            float wa = 1 - t, wb = t;
            if (dot < 0.9995f)
            {
                var angle = MathF.Acos(dot);
                wa = MathF.Sin(wa * angle) / MathF.Sin(angle);
                wb = MathF.Sin(wb * angle) / MathF.Sin(angle);
            }
            var q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
            var length = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }
    }
}
