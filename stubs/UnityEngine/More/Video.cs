// Stand-in for Unity's video player (not the engine): shows nothing; a played clip runs for its length in game time and raises the events the code waits for (prepareCompleted, frameReady, loopPointReached).
using System;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        /// <summary>Stand-in only: a clip of the given length in seconds and frame rate.</summary>
        public VideoClip(string name, double length, double frameRate = 25.0)
        {
            this.name = name;
            this.length = Math.Max(0.0, length);
            this.frameRate = frameRate > 0 ? frameRate : 25.0;
        }

        public double length { get; }
        public double frameRate { get; }
        public ulong frameCount => (ulong)Math.Round(length * frameRate);
    }

    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }

    /// <summary>Plays in game time: Play starts it, it is then advanced once a frame. A missing clip counts as length 0.</summary>
    public class VideoPlayer : Behaviour, IFrameTicker
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);

        VideoClip clipValue;
        double timeValue;
        float lastTick;
        bool playing, paused, prepared, preparePending;

        public event EventHandler loopPointReached;
        public event EventHandler prepareCompleted;
        public event FrameReadyEventHandler frameReady;

        public VideoClip clip { get => clipValue; set { clipValue = value; timeValue = 0; prepared = false; } }
        public RenderTexture targetTexture { get; set; }
        public bool isLooping { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool sendFrameReadyEvents { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.Direct;
        public bool isPlaying => playing && !paused;

        double Length => clipValue != null ? clipValue.length : 0.0;
        double FrameRate => clipValue != null ? clipValue.frameRate : 25.0;

        /// <summary>Playback position in seconds.</summary>
        public double time { get => timeValue; set => timeValue = Math.Max(0.0, value); }

        public long frame
        {
            get => (long)Math.Floor(timeValue * FrameRate + 1e-9);
            set => timeValue = Math.Max(0L, value) / FrameRate;
        }

        public void Prepare()
        {
            if (prepared) return;
            preparePending = true;
            StartTicks();
        }

        public void Play()
        {
            if (!prepared) preparePending = true;
            playing = true;
            paused = false;
            StartTicks();
        }

        public void Pause()
        {
            if (playing) paused = true;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
            prepared = false;
            preparePending = false;
            timeValue = 0;
        }

        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }

        void StartTicks()
        {
            lastTick = Time.time;
            MoreFrames.Add(this);
        }

        bool IFrameTicker.Tick()
        {
            float now = Time.time;
            float dt = Math.Max(0f, now - lastTick);
            lastTick = now;
            if (destroyed) return false;
            if (!isActiveAndEnabled) return true;

            if (preparePending)
            {
                preparePending = false;
                prepared = true;
                prepareCompleted?.Invoke(this);
                return true;           // playback starts with the next frame, as after a real prepare
            }
            if (!playing) return false;
            if (paused) return true;

            timeValue += dt * playbackSpeed;
            if (sendFrameReadyEvents) frameReady?.Invoke(this, frame);
            if (!playing || paused) return true;   // a handler may have paused, stopped or moved it

            double length = Length;
            if (timeValue >= length)
            {
                if (isLooping && length > 0)
                {
                    timeValue %= length;
                }
                else
                {
                    timeValue = length;
                    playing = false;
                }
                loopPointReached?.Invoke(this);
            }
            return true;
        }
    }
}
