using UnityEngine;

namespace Assets.Source.Audio.Components
{
    /// <summary>
    /// The scene's sound player; UI buttons play their click through it.
    /// </summary>
    public class AudioObject : MonoBehaviour
    {
        public static AudioObject instance;
        public AudioSource audioSource;
        public AudioClip clickSound;

        void Awake()
        {
            instance = this;
        }

        public void playClickSound()
        {
            audioSource.PlayOneShot(clickSound);
        }
    }
}
