using UnityEngine;

public class TransformUtility
{
    // The angle in degrees from +y, counter-clockwise, of the direction from one point to another.
    public static float Get2dAngles(Vector2 from, Vector2 to)
    {
        return Mathf.Atan2(-(to.x - from.x), to.y - from.y) * Mathf.Rad2Deg;
    }
}
