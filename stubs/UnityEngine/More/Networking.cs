// Stand-in for Unity's UnityWebRequest and WWW (not the engine): they read local files only (file:// URLs and plain paths) at once; nothing goes to a network, other URLs fail with an error.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>Reads the file at once; yielding it waits for nothing.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly byte[] data;
        Texture2D tex;

        public WWW(string url)
        {
            this.url = url;
            data = Networking.LocalFiles.Read(url, out string err);
            error = err;
        }

        public string url { get; }
        public string error { get; }
        public bool isDone => true;
        public override bool keepWaiting => false;
        public byte[] bytes => data ?? new byte[0];

        /// <summary>A new texture from the file (a blank 8x8 placeholder when it could not be read as an image).</summary>
        public Texture2D texture
        {
            get
            {
                if (tex != null) return tex;
                tex = new Texture2D(8, 8);
                if (data != null) tex.LoadImage(data);
                return tex;
            }
        }

        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (texture != null && data != null) texture.LoadImage(data);
        }

        public void Dispose() { }
    }
}

namespace UnityEngine.Networking
{
    internal static class LocalFiles
    {
        /// <summary>The bytes of a file:// URL or a plain path; null and an error text for anything else.</summary>
        internal static byte[] Read(string url, out string error)
        {
            error = null;
            if (string.IsNullOrEmpty(url)) { error = "Empty URL"; return null; }
            string path = url;
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                path = url.Substring(5);
                while (path.StartsWith("//")) path = path.Substring(1);
                path = Uri.UnescapeDataString(path);
                // "file:///C:/x" and "file://C:\x" name a drive path on Windows; keep the rest as it is.
                if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
            }
            else if (url.Contains("://"))
            {
                error = "Cannot connect to destination host (the stand-in reads local files only)";
                return null;
            }
            path = path.Replace('\\', '/');
            try
            {
                if (!File.Exists(path)) { error = "HTTP/1.1 404 Not Found"; return null; }
                return File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

        internal byte[] data;
        internal AudioType audioType;

        public UnityWebRequest(string url) { this.url = url; }

        public string url { get; set; }
        public string error { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public bool isDone => result != Result.InProgress;
        public DownloadHandler downloadHandler { get; set; }

        /// <summary>Reads the file at once; the operation is already done.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            data = LocalFiles.Read(url, out string err);
            error = err;
            result = err == null ? Result.Success
                : err.StartsWith("HTTP/") ? Result.ProtocolError : Result.ConnectionError;
            if (downloadHandler != null) downloadHandler.data = data;
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            op.Complete();
            return op;
        }

        public void Dispose() { }
    }

    public class DownloadHandler
    {
        internal byte[] data;
    }

    public class DownloadHandlerAudioClip : DownloadHandler
    {
        /// <summary>A clip named after the file; its length from a WAV header, else estimated from the size at 128 kbit/s.</summary>
        public static AudioClip GetContent(UnityWebRequest www)
        {
            if (www == null || www.data == null) throw new InvalidOperationException("No audio data: " + www?.error);
            string name = Path.GetFileNameWithoutExtension(Uri.UnescapeDataString(www.url.Replace('\\', '/')));
            return AudioClip.Create(name, WavSeconds(www.data));
        }

        static float WavSeconds(byte[] d)
        {
            // RIFF....WAVE with "fmt " (byte rate at 28) and a "data" chunk: length = data size / byte rate.
            if (d.Length < 44 || d[0] != 'R' || d[1] != 'I' || d[2] != 'F' || d[3] != 'F') return d.Length / 16000f;
            int byteRate = BitConverter.ToInt32(d, 28);
            for (int i = 12; i + 8 <= d.Length;)
            {
                string id = System.Text.Encoding.ASCII.GetString(d, i, 4);
                int size = BitConverter.ToInt32(d, i + 4);
                if (id == "data") return byteRate > 0 ? (float)size / byteRate : 0f;
                if (size < 0) break;
                i += 8 + size + (size & 1);
            }
            return 0f;
        }
    }

    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType)
        {
            return new UnityWebRequest(uri) { audioType = audioType, downloadHandler = new DownloadHandlerAudioClip() };
        }
    }
}
