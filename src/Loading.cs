/*
 * Concrete loading screen: Awake runs base initialization, then Start loads the scene chosen by
 * loadingTarget.
 */
using Assets.Source.UI.Loading.Base;
using UnityEngine;

public class Loading :BaseLoadingScreen {

    #region UnityMethods
    public void Awake()
    {
        initializeLoadingScreen();
    }
    // Use this for initialization
    public void Start()
    {
        loadScene();
    }
    #endregion
}
