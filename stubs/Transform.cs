// A plain stand-in for the Unity engine: transforms and the vector maths the scripts call.
// Positions are world positions; rotations follow Unity's Euler order (z, then x, then y).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 angles;

        /// <summary>
        /// A plain field holding a world position: moving a parent here leaves its children where
        /// they are, while in Unity setting position carries the children along.
        /// </summary>
        public Vector3 position;

        /// <summary>
        /// Read back normalised to 0..360, as Unity does.
        /// </summary>
        public Vector3 eulerAngles
        {
            // Gives back the wrapped angles exactly as they were set, while Unity derives them
            // from the rotation, so a pitch past 90 such as (100, 0, 0) reads back in Unity as the
            // equal rotation (80, 180, 180).
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            var wrapped = Mathf.Repeat(angle, 360f);
            return wrapped >= 360f ? 0f : wrapped;
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = (Quaternion.Euler(angles) * Quaternion.Euler(xAngle, yAngle, zAngle)).eulerAngles;
        }

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            var yaw = Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            var pitch = Mathf.Atan2(-d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            eulerAngles = new Vector3(pitch, yaw, 0f);
        }

        public void DetachChildren()
        {
            foreach (var child in children.ToArray())
            {
                child.parent = null;
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward
        {
            get { return new Vector3(0f, 0f, 1f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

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

        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0f, y, 0f) * Axis(x, 0f, 0f) * Axis(0f, 0f, z);
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        static Quaternion Axis(float x, float y, float z)
        {
            var half = (x + y + z) * Mathf.Deg2Rad / 2f;
            var s = Mathf.Sin(half);
            return new Quaternion(x != 0f ? s : 0f, y != 0f ? s : 0f, z != 0f ? s : 0f, Mathf.Cos(half));
        }

        public Vector3 eulerAngles
        {
            get
            {
                var right = this * new Vector3(1f, 0f, 0f);
                var up = this * new Vector3(0f, 1f, 0f);
                var forward = this * Vector3.forward;
                var sinX = Math.Clamp(-forward.y, -1f, 1f);
                var ex = Mathf.Asin(sinX) * Mathf.Rad2Deg;
                if (Math.Abs(sinX) > 0.9999f)
                {
                    return new Vector3(ex, Mathf.Atan2(-right.z, right.x) * Mathf.Rad2Deg, 0f);
                }
                return new Vector3(ex, Mathf.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, Mathf.Atan2(right.y, up.y) * Mathf.Rad2Deg);
            }
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180.0);
        public const float Rad2Deg = (float)(180.0 / Math.PI);

        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Asin(float f) { return (float)Math.Asin(f); }
        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }

        public static float Repeat(float t, float length)
        {
            return Math.Clamp(t - (float)Math.Floor(t / length) * length, 0f, length);
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        /// <summary>
        /// Lerps the short way round, so 350 to 10 passes through 0.
        /// </summary>
        public static float LerpAngle(float a, float b, float t)
        {
            var delta = Repeat(b - a, 360f);
            if (delta > 180f)
            {
                delta -= 360f;
            }
            return a + delta * Clamp01(t);
        }
    }
}
