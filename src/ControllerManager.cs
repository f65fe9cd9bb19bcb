using UnityEngine;

// Holds the shared ControllerRunner, on a GameObject of its own.
public class ControllerManager
{
    public ControllerRunner ctrRunner;

    public ControllerManager()
    {
        ctrRunner = new GameObject("ControllerRunner").AddComponent<ControllerRunner>();
    }
}
