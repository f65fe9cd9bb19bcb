using System;
using UnityEngine;

public class GameRunner
{
	private float _delay;
	private float _time;

	private float _repeatRate;
	private int _repeatCount;
	private int _currRepeatCount;
    
	private bool _isRunning;
    GameRunnerDelegate _timeListener;

	public GameRunner(GameRunnerDelegate timeListener, float delay)
	{
		this._timeListener = timeListener;
		_delay = delay;
		// One-shot: with a count of 1, the first fire brings the counter to zero and ends the run.
		_repeatCount = 1;
		_repeatRate = 0.0f;
		_isRunning = false;
	}

	public GameRunner(GameRunnerDelegate timeListener, float delay, float repeatRate)
	{
		this._timeListener = timeListener;
		_delay = delay;
		_repeatRate = repeatRate;
		// A count of -1 is decremented away from zero, so this runner keeps firing until Stop is
		// called.
		_repeatCount = -1; 
		_isRunning = false;
	}

	public GameRunner(GameRunnerDelegate timeListener, float delay, float repeatRate, int repeatCount)
	{
		this._timeListener = timeListener;
		_delay = delay;
		_repeatRate = repeatRate;
		_repeatCount = repeatCount; 
		_isRunning = false;
	}

	public void Start()
	{
		if(_isRunning)
		{
			return; 
		}

		_isRunning = true;
		// Each Start resets the remaining fires and the countdown, so a restarted runner waits the
		// full delay again.
		_currRepeatCount = _repeatCount;
		_time = _delay;
		
        BaseSingle<GameRunnerController>.GetInstance().AddGameRunner(this);
	}
    
	public void Stop()
	{
		if(!_isRunning)
		{
			return; 
		}
        _isRunning = false;
        BaseSingle<GameRunnerController>.GetInstance().RemoveGameRunner(this);

	}
     
	void Update(float t)
	{
		// Update is private; other code reaches it only through the Delegate property.
		_time -= t;
		
		if(_time <= 0.0f)
		{
			Handle(t);
		}
	}
    
	public bool IsRunning
	{
		get{
			return _isRunning;
		}
	}

	public GameRunnerDelegate Delegate 
	{
		get
		{
			return Update;
		}
	}

	void Handle(float t)
	{
		if(!this.IsRunning)
			return;

		_currRepeatCount--;
		// Adding the rate instead of assigning it keeps the overshoot. For example, a time of -0.1
		// with a rate of 0.5 becomes 0.4.
		_time += _repeatRate;

		if(_currRepeatCount == 0)
		{
			// Running is cleared before the listener is called, so the listener can call Start
			// again.
			_isRunning = false;
            BaseSingle<GameRunnerController>.GetInstance().RemoveGameRunner(this);
		}

		_timeListener(t);
	}

	public void CleanUp()
	{
		Stop();

		// Stop runs first, so the runner is unregistered before its listener is dropped.
		_timeListener = null;
	}

    public static void AddMainThreadRunner(GameMainThreadRunnerDelegate d)
    {
        BaseSingle<GameRunnerController>.GetInstance().AddGameMainThreadRunner(d);
    }

    public static ControllerRunner CurrMainRunner 
    { 
        get {
            return BaseSingle<ControllerManager>.GetInstance().ctrRunner;
        }
    }
}
