/*
 * Base for loading screens. It loads the scene chosen by loadingTarget in the background and holds
 * off switching to it until delay seconds have passed. Subclasses call initializeLoadingScreen
 * first and then loadScene.
 */
using Assets.Source.Utilities;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace Assets.Source.UI.Loading.Base
{
     public class BaseLoadingScreen :CustomMono
    {
        #region PublicEnums
        public enum LOADING_TARGET
        {
            /// <summary>
            /// The values map to the scenes "menu", "garage" and "race".
            /// </summary>
            MENU_SCENE, GARAGE_SCENE, RACE_SCENE
        }
        #endregion

        #region PublicMembers
        public LOADING_TARGET loadingTarget;
        /// <summary>
        /// Kept so subclasses can read the load's progress.
        /// </summary>
        protected AsyncOperation asyncOperation;
        /// <summary>
        /// Minimum seconds the loading screen stays up. If the load is slower, the screen waits for
        /// it.
        /// </summary>
        public float delay = 4f;
        #endregion

        #region UnityMethods
        /// <summary>
        /// Subclasses can override this but should still call the base method so
        /// initializeCustomMono runs.
        /// </summary>
        protected virtual void initializeLoadingScreen()
        {
            initializeCustomMono();
        }
        #endregion

        #region LoadingScreenActions
        protected void loadScene()
        {
            switch (loadingTarget)
            {
                case LOADING_TARGET.MENU_SCENE:
                    StartCoroutine(loadScene("menu"));
                    break;
                case LOADING_TARGET.GARAGE_SCENE:
                    StartCoroutine(loadScene("garage"));
                    break;
                case LOADING_TARGET.RACE_SCENE:
                    StartCoroutine(loadScene("race"));
                    break;
            }

        }

        IEnumerator loadScene(string name)
        {
            asyncOperation = SceneManager.LoadSceneAsync(name);
            // With activation held, Unity stops the progress at 0.9 until activation is allowed
            // again.
            asyncOperation.allowSceneActivation = false;
            yield return new WaitForSeconds(delay);
            asyncOperation.allowSceneActivation = true;
            // Waits until the new scene has finished activating.
            yield return asyncOperation;
        }

        #endregion
    }
}
