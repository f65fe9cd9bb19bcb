// Stand-in for the iTween library, which no registry serves: MoveTo and RotateTo move or turn a
// GameObject evenly to the target over the given seconds as frames play, and leave it there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        target.AddComponent<iTween>().StartCoroutine(Tween(target.transform.position, position, time, v => target.transform.position = v));
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        target.AddComponent<iTween>().StartCoroutine(Tween(target.transform.eulerAngles, rotation, time, v => target.transform.eulerAngles = v));
    }

    static IEnumerator Tween(Vector3 from, Vector3 to, float time, Action<Vector3> set)
    {
        for (float elapsed = 0f; elapsed < time;)
        {
            yield return null;
            elapsed += Time.deltaTime;
            set(Vector3.Lerp(from, to, elapsed / time));
        }
    }
}
