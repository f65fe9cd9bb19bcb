// Stand-in for the Unity engine's math types: the members that the scripts call, computed for real.
using System;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public static Vector2 zero => new Vector2();

    public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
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

    public static Vector3 back => new Vector3(0f, 0f, -1f);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static float Distance(Vector3 a, Vector3 b) =>
        MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + new Vector3(b.x - a.x, b.y - a.y, b.z - a.z) * Math.Clamp(t, 0f, 1f);
}

public struct Quaternion
{
    public float x, y, z, w;

    // The engine's order: a turn about z, then about x, then about y, all in degrees.
    public static Quaternion Euler(Vector3 euler)
    {
        float half = MathF.PI / 360f;
        float cx = MathF.Cos(euler.x * half), sx = MathF.Sin(euler.x * half);
        float cy = MathF.Cos(euler.y * half), sy = MathF.Sin(euler.y * half);
        float cz = MathF.Cos(euler.z * half), sz = MathF.Sin(euler.z * half);
        Quaternion q;
        q.x = cz * cy * sx + cx * sy * sz;
        q.y = cz * cx * sy - cy * sx * sz;
        q.z = cx * cy * sz - sx * sy * cz;
        q.w = cx * cy * cz + sx * sy * sz;
        return q;
    }

    // v + 2w(q x v) + 2(q x (q x v)), with q's vector part.
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        float tx = 2f * (q.y * v.z - q.z * v.y);
        float ty = 2f * (q.z * v.x - q.x * v.z);
        float tz = 2f * (q.x * v.y - q.y * v.x);
        return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty,
                           v.y + q.w * ty + q.z * tx - q.x * tz,
                           v.z + q.w * tz + q.x * ty - q.y * tx);
    }
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public const float Rad2Deg = 180f / MathF.PI;
    public const float Deg2Rad = MathF.PI / 180f;

    public static float Sqrt(float f) => MathF.Sqrt(f);
    public static float Pow(float f, float p) => MathF.Pow(f, p);
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}
