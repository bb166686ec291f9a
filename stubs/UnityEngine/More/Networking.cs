// Stand-in for Unity's UnityWebRequest and WWW (not the engine): they read local files only (file:// URLs and paths); nothing goes to a network.
using System;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        public void Dispose() { }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public void Dispose() { }
    }

    public static class UnityWebRequestMultimedia
    {
    }

    public class DownloadHandlerAudioClip
    {
    }
}
