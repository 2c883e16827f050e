// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and its event system
// (UnityEngine.EventSystems): components that hold what a player would see; Host delivers the clicks.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) { calls.Add(call); }

        public void Invoke()
        {
            foreach (var call in calls.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
        public bool fillClockwise = true;
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}
