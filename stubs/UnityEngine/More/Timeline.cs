// Stand-in for Unity's Timeline (not the package): timelines hold tracks, clips and signal markers; the PlayableDirector stand-in plays them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    [Flags]
    public enum ClipCaps { None = 0, Looping = 1, Extrapolation = 2, ClipIn = 4, SpeedMultiplier = 8, Blending = 16, All = 31 }

    public interface ITimelineClipAsset
    {
        ClipCaps clipCaps { get; }
    }

    /// <summary>A clip on a track: its place in time and its asset (a PlayableAsset).</summary>
    public class TimelineClip
    {
        public double start { get; set; }
        public double duration { get; set; }
        public double end => start + duration;
        public Object asset { get; set; }
        public TrackAsset parentTrack { get; internal set; }
    }

    public interface IMarker
    {
        double time { get; set; }
        TrackAsset parent { get; }
    }

    public abstract class Marker : ScriptableObject, IMarker
    {
        public double time { get; set; }
        public TrackAsset parent { get; internal set; }
    }

    public class SignalAsset : ScriptableObject
    {
    }

    /// <summary>A marker that sends its SignalAsset to the SignalReceivers when the playhead passes it.</summary>
    public class SignalEmitter : Marker, INotification
    {
        public SignalAsset asset { get; set; }
        public PropertyName id => new PropertyName(asset != null ? asset.name : "");
    }

    /// <summary>Runs the reaction (a UnityEvent) registered for a signal.</summary>
    public class SignalReceiver : MonoBehaviour, INotificationReceiver
    {
        readonly List<(SignalAsset signal, UnityEvent reaction)> reactions = new List<(SignalAsset, UnityEvent)>();

        public void AddReaction(SignalAsset asset, UnityEvent reaction)
        {
            if (asset == null) return;
            reactions.Add((asset, reaction));
        }

        public UnityEvent GetReaction(SignalAsset key) => reactions.FirstOrDefault(r => r.signal == key).reaction;

        public void OnNotify(Playable origin, INotification notification, object context)
        {
            if (!isActiveAndEnabled || !(notification is SignalEmitter emitter) || emitter.asset == null) return;
            foreach (var r in reactions.ToArray())
                if (r.signal == emitter.asset) r.reaction?.Invoke();
        }
    }

    public class TrackAsset : PlayableAsset
    {
        internal readonly List<TimelineClip> clips = new List<TimelineClip>();
        internal readonly List<TrackAsset> children = new List<TrackAsset>();
        internal readonly List<IMarker> markers = new List<IMarker>();

        public bool muted { get; set; }
        /// <summary>The timeline or the group track this track sits in.</summary>
        public PlayableAsset parent { get; internal set; }
        public TimelineAsset timelineAsset { get; internal set; }

        public IEnumerable<TimelineClip> GetClips() => clips.ToArray();
        public IEnumerable<TrackAsset> GetChildTracks() => children.ToArray();
        public IEnumerable<IMarker> GetMarkers() => markers.ToArray();

        public override double duration
        {
            get
            {
                double d = 0.0;
                foreach (var c in clips) d = Math.Max(d, c.end);
                foreach (var m in markers) d = Math.Max(d, m.time);
                return d;
            }
        }

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount) => Playable.Create(graph, inputCount);

        /// <summary>Adds a clip with a new asset of type T (Unity's API).</summary>
        public TimelineClip CreateClip<T>() where T : ScriptableObject, IPlayableAsset
        {
            var asset = ScriptableObject.CreateInstance<T>();
            var clip = new TimelineClip { asset = asset, parentTrack = this, start = duration, duration = 5.0 };
            clips.Add(clip);
            return clip;
        }

        public T CreateMarker<T>(double time) where T : ScriptableObject, IMarker
        {
            var marker = ScriptableObject.CreateInstance<T>();
            marker.time = time;
            if (marker is Marker m) m.parent = this;
            markers.Add(marker);
            return marker;
        }
    }

    public class AnimationTrack : TrackAsset
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public class MarkerTrack : TrackAsset
    {
    }

    public class TimelineAsset : PlayableAsset
    {
        public enum DurationMode { BasedOnClips = 0, FixedLength = 1 }

        readonly List<TrackAsset> rootTracks = new List<TrackAsset>();
        MarkerTrack markers;

        public DurationMode durationMode { get; set; }
        public double fixedDuration { get; set; }

        public override double duration
        {
            get
            {
                if (durationMode == DurationMode.FixedLength) return fixedDuration;
                double d = markers != null ? markers.duration : 0.0;
                foreach (var t in GetOutputTracks()) d = Math.Max(d, t.duration);
                return d;
            }
        }

        /// <summary>The timeline's own marker track (signals that are not on a track).</summary>
        public MarkerTrack markerTrack => markers;

        public void CreateMarkerTrack()
        {
            if (markers == null) markers = new MarkerTrack { name = "Markers", parent = this, timelineAsset = this };
        }

        public IEnumerable<TrackAsset> GetRootTracks() => rootTracks.ToArray();

        /// <summary>Every track, depth first.</summary>
        public IEnumerable<TrackAsset> GetOutputTracks()
        {
            var all = new List<TrackAsset>();
            void Walk(IEnumerable<TrackAsset> tracks)
            {
                foreach (var t in tracks) { all.Add(t); Walk(t.children); }
            }
            Walk(rootTracks);
            return all;
        }

        public T CreateTrack<T>(TrackAsset parent, string name) where T : TrackAsset, new() => (T)CreateTrack(typeof(T), parent, name);
        public T CreateTrack<T>(string name) where T : TrackAsset, new() => CreateTrack<T>(null, name);

        public TrackAsset CreateTrack(Type type, TrackAsset parent, string name)
        {
            var track = (TrackAsset)ScriptableObject.CreateInstance(type);
            track.name = name ?? type.Name;
            track.timelineAsset = this;
            track.parent = (PlayableAsset)parent ?? this;
            if (parent != null) parent.children.Add(track);
            else rootTracks.Add(track);
            return track;
        }

        /// <summary>The markers of the timeline and of its tracks, each with the track it sits on.</summary>
        internal IEnumerable<(IMarker marker, TrackAsset track)> AllMarkers()
        {
            var list = new List<(IMarker, TrackAsset)>();
            if (markers != null) foreach (var m in markers.markers) list.Add((m, null));
            foreach (var t in GetOutputTracks()) foreach (var m in t.markers) list.Add((m, t));
            list.Sort((a, b) => a.Item1.time.CompareTo(b.Item1.time));
            return list;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColorAttribute : Attribute
    {
        /// <summary>
        /// The colour is dropped here, unlike Unity, whose attribute keeps it for the editor to
        /// read.
        /// </summary>
        public TrackColorAttribute(float r, float g, float b) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        public TrackClipTypeAttribute(Type clipClass) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingTypeAttribute : Attribute
    {
        public TrackBindingTypeAttribute(Type type) { }
    }
}
