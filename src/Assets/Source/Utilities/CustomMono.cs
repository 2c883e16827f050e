using UnityEngine;

namespace Assets.Source.Utilities
{
    /// <summary>
    /// Base of the game's own behaviours; the hook its subclasses call when they initialize.
    /// </summary>
    public class CustomMono : MonoBehaviour
    {
        protected virtual void initializeCustomMono()
        {
        }
    }
}
