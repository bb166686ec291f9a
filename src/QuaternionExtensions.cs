/*
 * Diff gives the rotation that turns from into to, Add applies such a rotation to start, and
 * Approximately compares their dot product against 1 minus range.
 */
using UnityEngine;


public static class QuaternionExtensions
{
    public static Quaternion Diff(this Quaternion to, Quaternion from)
    {
        return to * Quaternion.Inverse(from);
    }

    public static Quaternion Add(this Quaternion start, Quaternion diff)
    {
        return diff * start;
    }

    public static bool Approximately(Quaternion val, Quaternion about, float range)
    {
        return Quaternion.Dot(val, about) > 1.0f - range;
    }
}
