/*
 * Sets up a 1920x1080 screen and a main camera, then starts a three-tick GameRunner, a load of
 * args[0] and a main-thread delegate queued from a worker thread, and slides the camera toward the
 * world point under pixel (args[1], args[2]). The callbacks and the slide run only as the frames
 * below play.
 */
using System;
using System.Threading;
using UnityEngine;

// The start: does the engine's part (screen, main camera, frames) and calls each job once.
public class Example
{
    static void Main(string[] args)
    {
        Screen.width = 1920;
        Screen.height = 1080;
        Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.orthographicSize = 5f;

        new GameRunner(t => Console.WriteLine("tick"), 0.1f, 0.25f, 3).Start();
        new AssetsLoad(args[0], load => Console.WriteLine(string.IsNullOrEmpty(load.ErrorMsg)
            ? load.GetByte().Length + " bytes: " + load.GetTextAssets() : "error: " + load.ErrorMsg)).StartLoad();
        Thread thread = new Thread(() => GameRunner.AddMainThreadRunner(() => Console.WriteLine("main-thread runner")));
        thread.Start();
        thread.Join();

        Vector2 point = CameraUtility.GetCameraPointToWorldPoint2D(new Vector3(float.Parse(args[1]), float.Parse(args[2]), 0f), camera);
        Console.WriteLine("world point: " + point.x + ", " + point.y);
        CameraUtility.AdjustCameraPositionInching(new Vector3(point.x, point.y, 0f));

        // The slide takes 1 s.
        for (int frame = 0; frame < 60; frame++)
        {
            // 60 frames of 0.02 s make 1.2 s, which is past the 1 s slide and the ticks due by 0.6
            // s, so all have finished before the position is printed.
            Engine.PlayFrame(0.02f);
        }
        Vector3 p = camera.transform.position;
        Console.WriteLine("camera at: " + p.x + ", " + p.y + ", " + p.z);
    }
}
