/*
 * Defines a custom Timeline track whose clips hand the GameObject bound to the track on to their
 * behaviours. When the graph is built, the track's mixer step reads the binding from the owner's
 * PlayableDirector and stores it on each of its event clips. Each clip then copies that stored
 * object into the behaviour it creates. A clip only gets the target if the track stored it before
 * that clip's playable is created. The mixer behaviour adds no logic of its own.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

namespace Selrarel.TimelineEvents
{
    [Serializable]
    public class TimelineEventClip : PlayableAsset, ITimelineClipAsset
    {
        public TimelineEventBehaviour template = new TimelineEventBehaviour();
        public ClipCaps clipCaps
        {
            // None means the editor offers no blending, looping, speed or extrapolation options
            // for these clips.
            get { return ClipCaps.None; }
        }

        public GameObject TrackTargetObject { get; set; } = null;

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            // Create clones the template, so TargetObject is set on this playable's own behaviour
            // instance and not on the shared template.
            var playable = ScriptPlayable<TimelineEventBehaviour>.Create(graph, template);
            TimelineEventBehaviour clone = playable.GetBehaviour();
            clone.TargetObject = TrackTargetObject;
            return playable;
        }
    }

    public class TimelineEventMixerBehaviour : PlayableBehaviour
    {
    }

    [TrackColor(0.4448276f, 0f, 1f)]
    [TrackClipType(typeof(TimelineEventClip))]
    [TrackBindingType(typeof(GameObject))]
    public class TimelineEventTrack : TrackAsset
    {
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            var director = go.GetComponent<PlayableDirector>();
            // The cast gives null if the binding is missing or is not a GameObject.
            var bind = director.GetGenericBinding(this) as GameObject;
            foreach (var clip in GetClips())
            {
                TimelineEventClip audioClip = clip.asset as TimelineEventClip;
                // The bool conversion also treats a destroyed binding as missing; in that case the
                // clip keeps whatever target it held before.
                if (audioClip != null && (bool)bind)
                {
                    audioClip.TrackTargetObject = bind;
                }
            }
            return ScriptPlayable<TimelineEventMixerBehaviour>.Create(graph, inputCount);
        }
    }
}
