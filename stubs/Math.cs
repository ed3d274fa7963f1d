// Stand-in of the Unity engine, not Unity itself: the vectors, colours and maths that the
// scripts in src/ use.
using System;

namespace UnityEngine
{
    /// <summary>
    /// As record structs, Vector2's == and Equals compare exactly, while Unity's Vector2 == is
    /// approximate like Vector3's.
    /// </summary>
    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new Vector2(0, 1);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        // Equal when approximately so, as Unity compares vectors.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
        }

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    public record struct Vector4(float x, float y, float z, float w)
    {
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public record struct Color(float r, float g, float b, float a);

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public struct Matrix4x4
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

        public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar) => new Matrix4x4
        {
            m00 = 2 / (right - left),
            m03 = -(right + left) / (right - left),
            m11 = 2 / (top - bottom),
            m13 = -(top + bottom) / (top - bottom),
            m22 = -2 / (zFar - zNear),
            m23 = -(zFar + zNear) / (zFar - zNear),
            m33 = 1,
        };
    }

    public static class Mathf
    {
        /// <summary>
        /// With min above max this always gives min, while Unity returns min only below min and max
        /// above max. For example, min 5, max 2 and value 6 give 5 here and 2 in Unity.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }

    public static class Random
    {
        // Seeded alike at every start and Engine.Reset, so runs repeat.
        internal static System.Random generator = new System.Random(0);

        // The maximum is excluded.
        public static int Range(int min, int max) => generator.Next(min, max);
    }
}
