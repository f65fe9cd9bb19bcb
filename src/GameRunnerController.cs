using System.Collections.Concurrent;
using System.Collections.Generic;

// Runs the queued main-thread delegates and the running GameRunners once a frame.
public class GameRunnerController
{
    List<GameRunner> _runners = new List<GameRunner>();
    ConcurrentQueue<GameMainThreadRunnerDelegate> _mainThreadRunners = new ConcurrentQueue<GameMainThreadRunnerDelegate>();

    public GameRunnerController()
    {
        // Makes the ControllerRunner that drives this controller, so no other set-up is needed.
        BaseSingle<ControllerManager>.GetInstance();
    }

    public void AddGameRunner(GameRunner runner)
    {
        _runners.Add(runner);
    }

    public void RemoveGameRunner(GameRunner runner)
    {
        _runners.Remove(runner);
    }

    // May be called from any thread.
    public void AddGameMainThreadRunner(GameMainThreadRunnerDelegate d)
    {
        _mainThreadRunners.Enqueue(d);
    }

    public void Update(float t)
    {
        // Only those queued before this frame: one queued while they run waits for the next.
        for (int n = _mainThreadRunners.Count; n > 0 && _mainThreadRunners.TryDequeue(out GameMainThreadRunnerDelegate d); n--)
        {
            d();
        }

        // A copy, as listeners may start and stop runners.
        foreach (GameRunner runner in _runners.ToArray())
        {
            runner.Delegate(t);
        }
    }
}
