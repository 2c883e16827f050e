/*
 * Component with empty Start and Update, so attaching it does nothing.
 */
using UnityEngine;

public class InitAds : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
