using System;
using UnityEngine;
using UnityEngine.Playables;

namespace Selrarel.TimelineEvents
{
    /// <summary>
    /// The behaviour of one timeline event clip: when the clip starts playing, MethodName is sent
    /// to the object the track is bound to (TimelineEventTrack hands it over as TargetObject).
    /// Without a target or a method name the clip does nothing.
    /// </summary>
    [Serializable]
    public class TimelineEventBehaviour : PlayableBehaviour
    {
        public string MethodName = "";

        [NonSerialized]
        public GameObject TargetObject;

        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            if (TargetObject != null && !string.IsNullOrEmpty(MethodName))
            {
                TargetObject.SendMessage(MethodName);
            }
        }
    }
}
