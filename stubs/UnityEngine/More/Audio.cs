// Stand-in for Unity's audio (not the engine): clips are named lengths, sources play nothing; isPlaying stays true until the clip's length passes in game time.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        int samples, freq = 44100;

        /// <summary>Length in seconds (samples / frequency).</summary>
        public float length => freq > 0 ? (float)samples / freq : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = Math.Max(0, lengthSamples), freq = frequency };
        }

        /// <summary>Stand-in only: a clip of the given length in seconds.</summary>
        public static AudioClip Create(string name, float seconds)
        {
            return Create(name, (int)Math.Round(seconds * 44100.0), 1, 44100, false);
        }
    }

    public class AudioSource : Behaviour
    {
        AudioClip clipValue;
        float startedAt;
        bool playing;

        public AudioClip clip { get => clipValue; set { clipValue = value; playing = false; } }
        public float volume { get; set; } = 1f;

        /// <summary>True from Play until the clip's length has passed in game time.</summary>
        public bool isPlaying => playing && clipValue != null && Time.time - startedAt < clipValue.length;

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void Stop() => playing = false;
    }

    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
}
