using UnityEngine;

// Called by the engine each frame, it drives GameRunnerController; coroutines are started on it.
public class ControllerRunner : MonoBehaviour
{
    void Update()
    {
        BaseSingle<GameRunnerController>.GetInstance().Update(Time.deltaTime);
    }
}
