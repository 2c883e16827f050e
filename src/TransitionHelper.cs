/*
 * Coroutine that calls transition each frame with the elapsed fraction of totalTime, then always
 * calls it with 1, then the optional callback.
 */
using UnityEngine;
using System;
using System.Collections;

public class TransitionHelper : MonoBehaviour
{
    public static IEnumerator Transition(float totalTime, Action<float> transition, Action callback = null)
    {
        var startTime = Time.time;
        var endTime = startTime + totalTime;

        // With a totalTime of 2, a call one second in passes about 0.5. A zero or negative
        // totalTime skips the loop, so transition receives only 1.
        if (totalTime > 0)
        {
            while (Time.time <= endTime)
            {
                var percentage = (Time.time - startTime) / totalTime;
                transition(percentage);
                yield return new WaitForEndOfFrame();
            }
        }

        transition(1);

        if (callback != null)
        {
            callback();
        }
    }
}
