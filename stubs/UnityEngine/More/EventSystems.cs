// Stand-in for Unity's event system (UnityEngine.EventSystems; not the engine): no pointer reaches a uGUI object by itself; click handlers run when called.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        static EventSystem currentValue;

        /// <summary>The first active event system; a scene without one gets one, as a Unity scene with uGUI has.</summary>
        public static EventSystem current
        {
            get
            {
                if (currentValue == null) currentValue = Object.FindObjectOfType<EventSystem>();
                if (currentValue == null) currentValue = new GameObject("EventSystem").AddComponent<EventSystem>();
                return currentValue;
            }
            set => currentValue = value;
        }

        /// <summary>Nothing of uGUI is drawn, so the pointer is never over one of its objects.</summary>
        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;
    }

    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class EventTrigger : MonoBehaviour
    {
    }
}
