// Stand-in for Unity's Playables (not the engine): a PlayableDirector plays its asset through its duration frame by frame in game time, calling the behaviours of the timeline's clips and raising its signals.
using System;
using System.Collections.Generic;
using UnityEngine.Timeline;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    public enum DirectorWrapMode { Hold = 0, Loop = 1, None = 2 }

    /// <summary>What a behaviour is told about the frame being played.</summary>
    public struct FrameData
    {
        public float deltaTime { get; internal set; }
        public float weight { get; internal set; }
    }

    public interface IPlayableAsset
    {
        double duration { get; }
        Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public interface IPlayableBehaviour
    {
        void OnGraphStart(Playable playable);
        void OnGraphStop(Playable playable);
        void OnPlayableCreate(Playable playable);
        void OnPlayableDestroy(Playable playable);
        void OnBehaviourPlay(Playable playable, FrameData info);
        void OnBehaviourPause(Playable playable, FrameData info);
        void PrepareFrame(Playable playable, FrameData info);
        void ProcessFrame(Playable playable, FrameData info, object playerData);
    }

    public abstract class PlayableBehaviour : IPlayableBehaviour, ICloneable
    {
        public virtual void OnGraphStart(Playable playable) { }
        public virtual void OnGraphStop(Playable playable) { }
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual void OnPlayableDestroy(Playable playable) { }
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void PrepareFrame(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
        public virtual object Clone() => MemberwiseClone();
    }

    public class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        /// <summary>Seconds the asset plays for.</summary>
        public virtual double duration => 0.0;
        public virtual Playable CreatePlayable(PlayableGraph graph, GameObject owner) => Playable.Create(graph);
    }

    /// <summary>A node of a playable graph: its speed, time and behaviour.</summary>
    internal sealed class PlayableNode
    {
        internal PlayableGraph graph;
        internal IPlayableBehaviour behaviour;
        internal double speed = 1.0;
        internal double time;
    }

    public struct Playable
    {
        internal readonly PlayableNode node;
        internal Playable(PlayableNode node) { this.node = node; }

        public static Playable Null => default;

        /// <summary>
        /// inputCount is ignored and the node gets no inputs, unlike Unity, which gives the new
        /// playable that many input ports.
        /// </summary>
        public static Playable Create(PlayableGraph graph, int inputCount = 0)
        {
            var node = new PlayableNode { graph = graph };
            graph.Add(node);
            return new Playable(node);
        }

        public bool IsValid() => node != null && node.graph.IsValid();
        public double GetSpeed() => node != null ? node.speed : 0.0;
        public void SetSpeed(double value) { if (node != null) node.speed = value; }
        public double GetTime() => node != null ? node.time : 0.0;
    }

    public struct ScriptPlayable<T> where T : class, IPlayableBehaviour, new()
    {
        internal readonly PlayableNode node;
        internal ScriptPlayable(PlayableNode node) { this.node = node; }

        public static ScriptPlayable<T> Null => default;

        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0) => Create(graph, new T(), inputCount);

        /// <summary>The playable gets its own copy of the template (Unity clones it too).</summary>
        public static ScriptPlayable<T> Create(PlayableGraph graph, T template, int inputCount = 0)
        {
            T behaviour = template == null ? new T() : (template is ICloneable c ? (T)c.Clone() : template);
            var node = new PlayableNode { graph = graph, behaviour = behaviour };
            graph.Add(node);
            var playable = new ScriptPlayable<T>(node);
            behaviour.OnPlayableCreate(playable);
            return playable;
        }

        public T GetBehaviour() => node?.behaviour as T;

        public static implicit operator Playable(ScriptPlayable<T> playable) => new Playable(playable.node);
    }

    /// <summary>The playables that a director built for one play; it becomes invalid when the director stops.</summary>
    public struct PlayableGraph
    {
        internal sealed class Data
        {
            internal readonly List<PlayableNode> nodes = new List<PlayableNode>();
            internal PlayableNode root;
            internal bool valid = true;
        }

        internal readonly Data data;
        internal PlayableGraph(Data data) { this.data = data; }

        internal static PlayableGraph CreateGraph()
        {
            var graph = new PlayableGraph(new Data());
            graph.data.root = new PlayableNode { graph = graph };
            return graph;
        }

        internal void Add(PlayableNode node) { data?.nodes.Add(node); }
        internal PlayableNode Root => data?.root;

        public bool IsValid() => data != null && data.valid;

        public Playable GetRootPlayable(int index) => IsValid() && index == 0 ? new Playable(data.root) : Playable.Null;

        internal void Invalidate() { if (data != null) data.valid = false; }
    }

    public class PlayableDirector : Behaviour, IFrameTicker
    {
        /// <summary>One clip's playable while the director plays.</summary>
        sealed class ClipRun
        {
            internal TimelineClip clip;
            internal TrackAsset track;
            internal Playable playable;
            internal bool active;
        }

        Dictionary<Object, Object> bindings = new Dictionary<Object, Object>();
        List<ClipRun> clips = new List<ClipRun>();
        List<(TrackAsset track, Playable mixer)> mixers = new List<(TrackAsset, Playable)>();
        object owner;           // this, unless Instantiate copied the fields of another director
        PlayableGraph graph;
        PlayState playState = PlayState.Paused;
        double timeValue;
        float lastTick;
        bool includeStart;
        int version;            // changes when the playhead is placed, the graph built or stopped

        public PlayableAsset playableAsset { get; set; }
        /// <summary>What happens at the end. The stand-in's default is None (stop), so that waits on the end finish; Unity's own default is Hold.</summary>
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.None;
        public double initialTime { get; set; }
        public PlayState state => playState;
        public PlayableGraph playableGraph => graph;
        public double duration => playableAsset != null ? playableAsset.duration : 0.0;

        /// <summary>Seconds into the asset; setting it moves the playhead (markers in between are skipped).</summary>
        public double time
        {
            get => timeValue;
            set { timeValue = Math.Max(0.0, value); includeStart = true; version++; }
        }

        /// <summary>A copy made by Instantiate keeps the bindings but not the running graph.</summary>
        void Own()
        {
            if (ReferenceEquals(owner, this)) return;
            bool copy = owner != null;
            owner = this;
            if (!copy) return;
            bindings = new Dictionary<Object, Object>(bindings);
            clips = new List<ClipRun>();
            mixers = new List<(TrackAsset, Playable)>();
            graph = default;
            playState = PlayState.Paused;
        }

        public Object GetGenericBinding(Object key) { Own(); return key != null && bindings.TryGetValue(key, out var v) ? v : null; }
        public void SetGenericBinding(Object key, Object value) { Own(); if (key != null) bindings[key] = value; }

        public void Play(PlayableAsset asset)
        {
            if (asset != playableAsset) { Stop(); playableAsset = asset; }
            Play();
        }

        public void Play()
        {
            Own();
            if (playableAsset == null) return;
            if (!graph.IsValid()) RebuildGraph();
            if (playState == PlayState.Playing) return;
            playState = PlayState.Playing;
            StartTicks();
        }

        public void Pause()
        {
            if (playState == PlayState.Playing) playState = PlayState.Paused;
        }

        public void Resume()
        {
            Own();
            if (playState == PlayState.Playing || !graph.IsValid()) return;
            playState = PlayState.Playing;
            StartTicks();
        }

        public void Stop()
        {
            Own();
            bool wasBuilt = graph.IsValid();
            if (wasBuilt)
            {
                var info = new FrameData { deltaTime = 0f, weight = 1f };
                foreach (var run in clips)
                {
                    var b = run.playable.node?.behaviour;
                    if (b == null) continue;
                    if (run.active) b.OnBehaviourPause(run.playable, info);
                    b.OnGraphStop(run.playable);
                    b.OnPlayableDestroy(run.playable);
                }
                foreach (var m in mixers)
                {
                    var b = m.mixer.node?.behaviour;
                    if (b == null) continue;
                    b.OnGraphStop(m.mixer);
                    b.OnPlayableDestroy(m.mixer);
                }
                graph.Invalidate();
            }
            clips.Clear();
            mixers.Clear();
            graph = default;
            timeValue = initialTime;
            version++;
            playState = PlayState.Paused;
        }

        /// <summary>Builds the playables: per unmuted track its mixer, then one playable per clip (Unity's order).</summary>
        void RebuildGraph()
        {
            clips.Clear();
            mixers.Clear();
            graph = PlayableGraph.CreateGraph();
            includeStart = true;
            version++;
            if (playableAsset is TimelineAsset timeline)
            {
                foreach (var track in timeline.GetOutputTracks())
                {
                    if (track.muted) continue;
                    var trackClips = new List<TimelineClip>(track.GetClips());
                    var mixer = track.CreateTrackMixer(graph, gameObject, trackClips.Count);
                    mixers.Add((track, mixer));
                    foreach (var clip in trackClips)
                    {
                        Playable p = clip.asset is IPlayableAsset pa ? pa.CreatePlayable(graph, gameObject) : Playable.Null;
                        clips.Add(new ClipRun { clip = clip, track = track, playable = p });
                    }
                }
            }
            else
            {
                playableAsset.CreatePlayable(graph, gameObject);
            }
            foreach (var m in mixers) m.mixer.node?.behaviour?.OnGraphStart(m.mixer);
            foreach (var run in clips) run.playable.node?.behaviour?.OnGraphStart(run.playable);
        }

        void StartTicks()
        {
            lastTick = Now;
            MoreFrames.Add(this);
        }

        static float Now => Time.time;

        bool IFrameTicker.Tick()
        {
            float now = Now;
            float dt = Math.Max(0f, now - lastTick);
            lastTick = now;
            Own();
            if (destroyed || playState != PlayState.Playing || !graph.IsValid()) return false;
            if (!isActiveAndEnabled) return true;

            double speed = graph.Root != null ? graph.Root.speed : 1.0;
            double from = timeValue;
            double to = from + dt * speed;
            double end = duration;
            bool atEnd = to >= end;
            if (atEnd) to = end;

            int v = version;
            timeValue = to;
            if (!Evaluate(from, to, (float)(dt * speed))) return true;   // a behaviour or signal stopped, moved or restarted it
            if (v != version) return true;

            if (atEnd)
            {
                switch (extrapolationMode)
                {
                    case DirectorWrapMode.Loop:
                        timeValue = 0.0;
                        includeStart = true;
                        PauseActiveClips();
                        break;
                    case DirectorWrapMode.Hold:
                        break;
                    default:
                        Stop();
                        break;
                }
            }
            return true;
        }

        void PauseActiveClips()
        {
            var info = new FrameData { deltaTime = 0f, weight = 1f };
            foreach (var run in clips)
            {
                if (!run.active) continue;
                run.active = false;
                run.playable.node?.behaviour?.OnBehaviourPause(run.playable, info);
            }
        }

        /// <summary>Signals in (from, to] (and at from when the playhead was just placed), then the clips at time to.
        /// False when a reaction or behaviour stopped, moved or restarted the director.</summary>
        bool Evaluate(double from, double to, float deltaTime)
        {
            int v = version;
            bool withStart = includeStart;
            includeStart = false;
            if (graph.Root != null) graph.Root.time = to;

            if (playableAsset is TimelineAsset timeline)
            {
                foreach (var (marker, track) in timeline.AllMarkers())
                {
                    double t = marker.time;
                    bool passed = (t > from || (withStart && t >= from)) && t <= to;
                    if (!passed || (track != null && track.muted)) continue;
                    if (marker is SignalEmitter emitter) Notify(emitter, track);
                    if (v != version || playState != PlayState.Playing) return false;
                }
            }

            // Every clip and mixer is told weight 1 and nothing is blended, unlike Unity, where
            // the weight comes from the mixer input a playable is connected to.
            var info = new FrameData { deltaTime = deltaTime, weight = 1f };
            foreach (var run in clips.ToArray())
            {
                var b = run.playable.node?.behaviour;
                bool inside = to >= run.clip.start && to < run.clip.end;
                if (inside && !run.active)
                {
                    run.active = true;
                    b?.OnBehaviourPlay(run.playable, info);
                }
                else if (!inside && run.active)
                {
                    run.active = false;
                    b?.OnBehaviourPause(run.playable, info);
                }
                if (run.active && b != null)
                {
                    if (run.playable.node != null) run.playable.node.time = to - run.clip.start;
                    b.PrepareFrame(run.playable, info);
                    b.ProcessFrame(run.playable, info, GetGenericBinding(run.track));
                }
                if (v != version || playState != PlayState.Playing) return false;
            }
            foreach (var m in mixers.ToArray())
            {
                var b = m.mixer.node?.behaviour;
                if (b == null) continue;
                b.PrepareFrame(m.mixer, info);
                b.ProcessFrame(m.mixer, info, GetGenericBinding(m.track));
                if (v != version || playState != PlayState.Playing) return false;
            }
            return true;
        }

        /// <summary>Signal receivers on the director's object and on the object bound to the marker's track get the signal.</summary>
        void Notify(SignalEmitter emitter, TrackAsset track)
        {
            // The director's own object always gets the signal, even for a marker on a bound
            // track, unlike Unity, which sends a track's markers only to that track's bound
            // object.
            var targets = new List<GameObject> { gameObject };
            var bound = track != null ? GetGenericBinding(track) : null;
            GameObject boundObject = bound as GameObject ?? (bound as Component)?.gameObject;
            if (boundObject != null && boundObject != gameObject) targets.Add(boundObject);
            var origin = graph.Root != null ? new Playable(graph.Root) : Playable.Null;
            foreach (var go in targets)
                foreach (var receiver in go.GetComponents<INotificationReceiver>())
                    receiver.OnNotify(origin, emitter, null);
        }
    }

    public interface INotification
    {
        PropertyName id { get; }
    }

    public interface INotificationReceiver
    {
        void OnNotify(Playable origin, INotification notification, object context);
    }
}

namespace UnityEngine
{
    public struct PropertyName
    {
        readonly string value;
        public PropertyName(string name) { value = name; }
        public override string ToString() => value ?? "";
    }
}
