/*
 * Camera helpers for two jobs. One maps a screen position to a 2D world point for an orthographic
 * camera rolled about a single axis. The other places a camera DEFAULT_DISTANCE behind a target at
 * a given orientation, either at once or through iTween tweens. The overloads without an angle use
 * (HORIZONTAL_ANGLE, VERTICAL_ANGLE, 0), and the shortest overloads also use Camera.main.
 */
using UnityEngine;

public class CameraUtility
{
    public static float DEFAULT_DISTANCE = 20f;
    public static float HORIZONTAL_ANGLE = 45f;
    public static float VERTICAL_ANGLE = -45f;

    // 座標からワールド座標を求める
    public static Vector2 GetCameraPointToWorldPoint2D(Vector3 mousePosition, Camera camera, Camera2dAxis axis = Camera2dAxis.y)
    {
        // カメラが見えている範囲
        float size = camera.orthographicSize;
        float width = Screen.width;
        float height = Screen.height;
        
        // ビューポート座標
        Vector2 pos2d = camera.ScreenToViewportPoint(mousePosition);
        // Maps viewport 0..1 to -half-extent..+half-extent around the view center, e.g. size 5 on
        // 1920x1080 gives a half-width of 8.889, so viewport x 0.75 becomes 4.444 and y 0.5
        // becomes 0.
        pos2d.x = pos2d.x * (size * width / height) * 2 - size * width / height;
        pos2d.y = pos2d.y * size * 2 - size;
        
        // カメラと見ている点の角度
        float pointAngle = TransformUtility.Get2dAngles(Vector2.zero, pos2d);
        // Normalises the angle to 0..360 so the subtraction below stays in range after one wrap.
        if (pointAngle < 0) pointAngle += 360;
        
        float cameraAngle;
        if (axis == Camera2dAxis.y)
        {
            // カメラのZ軸の角度
            cameraAngle = camera.transform.eulerAngles.z;
        }
        else
        {
            // カメラのY軸の角度
            cameraAngle = camera.transform.eulerAngles.y;
        }
        if (cameraAngle < 0) cameraAngle += 360;
        
        // ねじれを求める
        cameraAngle = 360 - cameraAngle;
        // Removes the camera's roll from the point's angle, turning the screen-aligned offset into
        // world-aligned axes.
        pointAngle = cameraAngle - pointAngle;
        if (pointAngle < 0) pointAngle += 360;
        
        // ビューポート座標
        float R = Mathf.Sqrt(Mathf.Pow(pos2d.x, 2) + Mathf.Pow(pos2d.y, 2));
        // Sine for x and cosine for y treat pointAngle as measured from the +y direction.
        pos2d.x = R * Mathf.Sin(Mathf.Deg2Rad * pointAngle);
        pos2d.y = R * Mathf.Cos(Mathf.Deg2Rad * pointAngle);
        
        // ワールド座標
        pos2d.x += camera.transform.position.x;
        // For axis y the second screen coordinate maps to world y; for any other axis it maps to
        // world z, like a ground plane.
        if (axis == Camera2dAxis.y)
        {
            pos2d.y += camera.transform.position.y;
        }
        else
        {
            pos2d.y += camera.transform.position.z;
        }

        return pos2d;
    }

    /// <summary>
    /// カメラ位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    public static void AdjustCameraPosition(Vector3 pos)
    {
        AdjustCameraPosition(pos, Camera.main, new Vector3(HORIZONTAL_ANGLE, VERTICAL_ANGLE, 0));
    }
    /// <summary>
    /// カメラ位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    /// <param name="cam">移動するカメラ</param>
    public static void AdjustCameraPosition(Vector3 pos, Camera cam)
    {
        AdjustCameraPosition(pos, cam, new Vector3(HORIZONTAL_ANGLE, VERTICAL_ANGLE, 0));
    }
    /// <summary>
    /// カメラ位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    /// <param name="cam">移動するカメラ</param>
    /// <param name="ang">調整後のカメラの向き</param>
    public static void AdjustCameraPosition(Vector3 pos, Camera cam, Vector3 ang)
    {
        // The rotation is set first because q is read back from the transform on the next line.
        cam.transform.eulerAngles = ang;
        var q = cam.transform.localRotation;
        // Vector3.back rotated by q points opposite the view direction, so the camera sits 20
        // units behind pos and looks at it.
        cam.transform.position = pos + q * Vector3.back * DEFAULT_DISTANCE;
    }

    /// <summary>
    /// カメラをスライド移動しつつ、位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    public static void AdjustCameraPositionInching(Vector3 pos)
    {
        AdjustCameraPositionInching(pos, Camera.main);
    }
    /// <summary>
    /// カメラをスライド移動しつつ、位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    /// <param name="cam">移動するカメラ</param>
    public static void AdjustCameraPositionInching(Vector3 pos, Camera cam)
    {
        AdjustCameraPositionInching(pos, cam, new Vector3(HORIZONTAL_ANGLE, VERTICAL_ANGLE, 0));
    }
    /// <summary>
    /// カメラをスライド移動しつつ、位置調整
    /// </summary>
    /// <param name="pos">注目対象の位置</param>
    /// <param name="cam">移動するカメラ</param>
    /// <param name="ang">調整後のカメラの向き</param>
    public static void AdjustCameraPositionInching(Vector3 pos, Camera cam, Vector3 ang)
    {
        var q = Quaternion.Euler(ang);
        // With the default angles (45, -45, 0) the offset is about (10, 14.14, -10), giving camPos
        // = pos + (10, 14.14, -10).
        var camPos = pos + q * Vector3.back * DEFAULT_DISTANCE;
        // Moves of 2 units or less snap at once; longer moves tween over 1 second.
        if (Vector3.Distance(cam.transform.position, camPos) > 2.0f)
        {
            // 一定距離以上ならスライドして移動
            iTween.MoveTo(cam.gameObject, camPos, 1.0f);
        }
        else
        {
            // 一定距離以内なら瞬時に移動する。
            cam.transform.position = camPos;
        }
        // The rotation tween starts in both cases and takes 0.5 seconds, half the duration of the
        // move.
        iTween.RotateTo(cam.gameObject, ang, 0.5f);
    }
}
