// Stand-in for Unity's event system (UnityEngine.EventSystems; not the engine): pointer events are only what the code raises itself.
using System;

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }

    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class EventTrigger : MonoBehaviour
    {
    }
}
