/*
 * Shows a loading spinner that rotates a panel and makes a radial fill grow and shrink in a loop,
 * then hides itself after a countdown. Start turns the spinner on, and each Update makes the
 * anchor object's active state match the isLoadingShown flag. While the flag is set,
 * updateIndicator runs the animation and the countdown. Other code can turn the spinner back on
 * through showLoading.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Source.Loading
{
    public class Indicator : MonoBehaviour
    {
        #region PublicMembers
        public Image loadingIndicator;
        public GameObject anchorIndicator;
        public Transform loadingPanel;
        #endregion
        #region Private Members
        /// <summary>
        /// Current fill level. It moves up toward 1 and down toward 0, and each frame it is copied
        /// to loadingIndicator.fillAmount.
        /// </summary>
        private float fillAmount;
        /// <summary>
        /// True while the fill is shrinking and false while it is growing.
        /// </summary>
        private bool isFilled;
        /// <summary>
        /// Seconds left before the spinner hides itself. It counts down only while the spinner is
        /// shown.
        /// </summary>
        public float loadingScreenDuration=3f;
        public float fillSpeed = 2f;
        public float rotationSpeed = 30f;

        /// <summary>
        /// Starts true, so the spinner shows from the first frame even before Start runs.
        /// </summary>
        private bool isLoadingShown = true;
        #endregion
        // Use this for initialization
        public void Start()
        {
            showLoading(true);

        }
        // Update is called once per frame
        public void Update()
        {
            // SetActive is only called when the state actually differs, not every frame.
            if (anchorIndicator.activeSelf != isLoadingShown)
                anchorIndicator.SetActive(isLoadingShown);

            if (isLoadingShown)
                updateIndicator();
        }

        private void updateIndicator()
        {
            // The panel turns rotationSpeed degrees per second around its own Z axis, so it keeps
            // the same speed at any frame rate.
            loadingPanel.Rotate(new Vector3(0, 0, rotationSpeed) * Time.deltaTime, Space.Self);

            // With fillSpeed 2, one sweep from 0 to 1 takes half a second and a full
            // grow-and-shrink cycle takes one second. In the frame where the fill reaches 1, the
            // block below also runs, so shrinking starts in that same frame.
            if (!isFilled)
            {
                fillAmount += Time.deltaTime * fillSpeed;
                loadingIndicator.fillAmount = fillAmount;

                if (fillAmount >= 1.0f)
                {
                    loadingIndicator.fillClockwise = true;
                    isFilled = true;
                }

            }

            // fillClockwise is flipped at each end, so the fill drains from the side where it was
            // growing.
            if (isFilled)
            {
                fillAmount -= Time.deltaTime * fillSpeed;
                loadingIndicator.fillAmount = fillAmount;
                if (fillAmount <= 0.0f)
                {
                    loadingIndicator.fillClockwise = false;
                    isFilled = false;
                }

            }


            // When the countdown runs out, the spinner hides and the timer goes back to 3 seconds,
            // so a later showLoading(true) gets a fresh countdown.
            loadingScreenDuration -= Time.deltaTime;
            if (loadingScreenDuration <= 0.0f)
            {
                isLoadingShown = false;
                loadingScreenDuration = 3f;
            }
        }

        public void showLoading(bool isOn)
        {
            isLoadingShown = isOn;
        }
    }
}
