/// <summary>
/// Callback shapes: a runner's listener takes a float, and queued main-thread work takes no
/// arguments.
/// </summary>
public delegate void GameRunnerDelegate(float t);

public delegate void GameMainThreadRunnerDelegate();
