/*
 * Drives GameRunner through Engine.PlayFrame, mostly in 0.25 s frames, to check its delay,
 * interval, count, Start, Stop and CleanUp. It also checks that the main-thread queue runs work on
 * the frame-playing thread, and that coroutines step one yield per frame.
 */
using System.Collections;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in and the singletons are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameRunnerTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this starts at 0 each time, while the engine
    /// lists and singletons carry over.
    /// </summary>
    int _calls;

    static void PlayFrames(int count, float deltaTime = 0.25f)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.PlayFrame(deltaTime);
        }
    }

    [Fact]
    public void FiresOnceAfterTheDelay()
    {
        GameRunner runner = new GameRunner(t => _calls++, 1f);
        runner.Start();
        PlayFrames(1);
        // Neither resets nor adds it twice.
        runner.Start();
        PlayFrames(2);
        Assert.Equal(0, _calls);
        PlayFrames(4);
        // The runner was due at 1.0 s of the 1.75 s played; if it had been added twice, this would
        // be 2.
        Assert.Equal(1, _calls);
    }

    [Fact]
    public void RepeatsOnScheduleKeepingTheOvershootUntilStopped()
    {
        GameRunner runner = new GameRunner(t => _calls++, 0.5f, 0.5f);
        runner.Start();
        // Due at 0.5, 1.0 ... 3.0, played to 0.375, 0.75 ... 3.0.
        PlayFrames(8, 0.375f);
        // If the interval restarted at each firing frame instead of keeping to schedule, the
        // runner would fire at 0.75, 1.5, 2.25 and 3.0: only 4 times.
        Assert.Equal(6, _calls);
        runner.Stop();
        PlayFrames(2);
        Assert.Equal(6, _calls);
    }

    [Fact]
    public void StopsAfterTheCountAndStartResetsDelayAndCount()
    {
        GameRunner runner = new GameRunner(t => _calls++, 0.5f, 0.25f, 3);
        runner.Start();
        PlayFrames(6);
        // It fires at 0.5, 0.75 and 1.0 s, then stops, although 1.5 s were played.
        Assert.Equal(3, _calls);
        runner.Start();
        PlayFrames(1);
        // One frame after the restart is 0.25 s, which is short of the restored 0.5 s delay.
        Assert.Equal(3, _calls);
        PlayFrames(5);
        Assert.Equal(6, _calls);
    }

    [Fact]
    public void ListenerMayStartItsOwnRunnerAgainUntilCleanUp()
    {
        GameRunner runner = null;
        runner = new GameRunner(t => runner.Start(), 0.25f);
        runner.Start();
        PlayFrames(3);
        Assert.True(runner.IsRunning);
        runner.CleanUp();
        Assert.False(runner.IsRunning);
    }

    [Fact]
    public void MainThreadRunnerAddedFromAnotherThreadRunsOnceOnTheNextFrame()
    {
        int threadId = 0;
        // Using += makes a second run show, because two runs would give double the id.
        Thread thread = new Thread(() => GameRunner.AddMainThreadRunner(() => threadId += Thread.CurrentThread.ManagedThreadId));
        thread.Start();
        thread.Join();
        PlayFrames(2);
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, threadId);

        // One queued by a delegate waits for the next frame too.
        GameRunner.AddMainThreadRunner(() => GameRunner.AddMainThreadRunner(() => threadId = 0));
        PlayFrames(1);
        Assert.NotEqual(0, threadId);
    }

    [Fact]
    public void CoroutineOnTheCurrentMainRunnerStepsAsFramesPlay()
    {
        GameRunner.CurrMainRunner.StartCoroutine(Count());
        // StartCoroutine ran Count up to its first yield, taking _calls to 1.
        Assert.Equal(1, _calls);
        PlayFrames(3);
        // Two frames take the count to 3, where the loop ends and the routine is dropped, so the
        // third frame adds nothing.
        Assert.Equal(3, _calls);
    }

    IEnumerator Count()
    {
        while (++_calls < 3)
        {
            yield return null;
        }
    }
}
