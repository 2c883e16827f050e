// Stand-in for the LeanTween library: a scale tween that Host runs frame by frame.
using System.Collections;
using UnityEngine;

public static class LeanTween
{
    public static void scale(GameObject gameObject, Vector3 to, float time)
    {
        Host.StartRoutine(scale(gameObject.transform, to, time));
    }

    static IEnumerator scale(Transform transform, Vector3 to, float time)
    {
        var from = transform.localScale;
        for (float passed = 0; passed < time; passed += Time.deltaTime)
        {
            transform.localScale = from + (to - from) * (passed / time);
            yield return null;
        }
        transform.localScale = to;
    }
}
