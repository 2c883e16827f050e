/*
 * Highlights the chosen map on a map picker. Each of the five public methods tweens its own button
 * to 1.1 on x and y with LeanTween and returns the other four buttons to scale 1, all over
 * scaleSpeed. Because every method resets all the others, only the last pressed button stays
 * enlarged, whatever order the presses come in. A new map button needs its own method and also a
 * reset line in every existing method.
 */
using UnityEngine;

public class CustomLocation : MonoBehaviour
{
    public GameObject cityButton;
    public GameObject iceLandButton;
    public GameObject desertButton;
    public GameObject snowButton;
    public GameObject bridgeButton;
    /// <summary>
    /// This is the duration in seconds of each scale tween, so a larger value makes the highlight
    /// slower despite the name.
    /// </summary>
    public float scaleSpeed = 0.3f;
    
    public void CityHighWay()
    {
        // z stays at 1 and only the on-screen width and height grow by 10 percent.
        LeanTween.scale(cityButton, new Vector3(1.1f, 1.1f, 1f), scaleSpeed);
        LeanTween.scale(desertButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(iceLandButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(snowButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(bridgeButton, new Vector3(1f, 1f, 1f), scaleSpeed);
    }

    public void IceLandHighWay()
    {
        LeanTween.scale(iceLandButton, new Vector3(1.1f, 1.1f, 1f), scaleSpeed);
        LeanTween.scale(desertButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(cityButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(snowButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(bridgeButton, new Vector3(1f, 1f, 1f), scaleSpeed);
    }

    public void DesertHighWay()
    {
        LeanTween.scale(desertButton, new Vector3(1.1f, 1.1f, 1f), scaleSpeed);
        LeanTween.scale(cityButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(iceLandButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(snowButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(bridgeButton, new Vector3(1f, 1f, 1f), scaleSpeed);
    }
    public void SnowHighWay()
    {
        LeanTween.scale(snowButton, new Vector3(1.1f, 1.1f, 1f), scaleSpeed);
        LeanTween.scale(desertButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(cityButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(iceLandButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(bridgeButton, new Vector3(1f, 1f, 1f), scaleSpeed);
    }

    public void BridgeHighWay()
    {
        LeanTween.scale(bridgeButton, new Vector3(1.1f, 1.1f, 1f), scaleSpeed);
        LeanTween.scale(snowButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(desertButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(cityButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        LeanTween.scale(iceLandButton, new Vector3(1f, 1f, 1f), scaleSpeed);
    }
}
