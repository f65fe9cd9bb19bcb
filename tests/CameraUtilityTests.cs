/*
 * Checks CameraUtility against the stub's camera math on a 1920x1080 screen. It maps screen points
 * through an orthographic camera's size, turn and position onto XY or XZ, and places a camera 20
 * units back along its view, either at once or by a timed slide.
 */
using UnityEngine;
using Xunit;

public class CameraUtilityTests
{
    Camera _camera = new GameObject("Camera").AddComponent<Camera>();

    static void AssertAt(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 0.001f);
        Assert.Equal(y, actual.y, 0.001f);
        Assert.Equal(z, actual.z, 0.001f);
    }

    [Fact]
    public void ScreenPointTurnsWithTheCameraOntoTheChosenPlane()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        _camera.orthographicSize = 5f;
        _camera.transform.position = new Vector3(1f, 2f, 3f);
        _camera.transform.eulerAngles = new Vector3(0f, 0f, 90f);
        Vector2 point = CameraUtility.GetCameraPointToWorldPoint2D(new Vector3(1920f, 540f, 0f), _camera);
        // Viewport (1, 0.5) is 5 × 1920 / 1080 = 8.889 right of centre; a 90° turn about z makes
        // that (0, 8.889), and adding the position (1, 2) gives (1, 10.889).
        AssertAt(1f, 10.889f, 0f, new Vector3(point.x, point.y, 0f));

        // Looking down, the screen's top is world +z.
        _camera.transform.eulerAngles = new Vector3(90f, 0f, 0f);
        point = CameraUtility.GetCameraPointToWorldPoint2D(new Vector3(960f, 1080f, 0f), _camera, Camera2dAxis.z);
        // Viewport (0.5, 1) is (0, 5) in the camera; a 90° turn about x carries it to (0, 0, 5),
        // and adding (1, 2, 3) gives x 1 and z 8.
        AssertAt(1f, 8f, 0f, new Vector3(point.x, point.y, 0f));
    }

    [Fact]
    public void AdjustCameraPositionStandsBehindTheTargetAlongTheView()
    {
        CameraUtility.AdjustCameraPosition(Vector3.back);
        // The offset (10, 14.142, -10) from the target (0, 0, -1) has length 20 and points back
        // along the (45, -45, 0) view that the inching test ends on.
        AssertAt(10f, 14.142f, -11f, Camera.main.transform.position);

        CameraUtility.AdjustCameraPosition(new Vector3(), _camera, new Vector3(0f, 90f, 0f));
        AssertAt(-20f, 0f, 0f, _camera.transform.position);
    }

    [Fact]
    public void InchingSlidesLongMovesAndJumpsShortOnes()
    {
        CameraUtility.AdjustCameraPositionInching(new Vector3(), _camera);
        Engine.PlayFrame(0.25f);
        // After 0.25 s the move is a quarter done but the turn is half done, so the turn takes 0.5
        // s and the move 1 s.
        AssertAt(2.5f, 3.536f, -2.5f, _camera.transform.position);
        AssertAt(22.5f, -22.5f, 0f, _camera.transform.eulerAngles);
        Engine.PlayFrame(0.75f);
        AssertAt(10f, 14.142f, -10f, _camera.transform.position);
        AssertAt(45f, -45f, 0f, _camera.transform.eulerAngles);

        CameraUtility.AdjustCameraPositionInching(new Vector3(1f, 0f, 0f), _camera);
        // This 1-unit move lands at once, with no frame played, while the 20-unit one above slid.
        AssertAt(11f, 14.142f, -10f, _camera.transform.position);
    }
}
