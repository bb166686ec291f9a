// Stand-in for Unity's art objects (not the engine): textures, sprites, materials, shaders, fonts and text assets
// are plain objects with a name and a size (LoadImage reads only the PNG/JPEG header); nothing is drawn. Missing art is a blank placeholder.
using System;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public class Texture : Object
    {
        protected int m_Width, m_Height;
        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public Vector2 texelSize => new Vector2(m_Width == 0 ? 0f : 1f / m_Width, m_Height == 0 ? 0f : 1f / m_Height);
        public override string ToString() => (name ?? "") + " (" + GetType().Name + " " + m_Width + "x" + m_Height + ")";
    }

    public class Texture2D : Texture
    {
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        /// <summary>
        /// Always 1. In Unity a texture built with a mip chain (the default) reports more than one
        /// level.
        /// </summary>
        public int mipmapCount => 1;
        /// <summary>
        /// Always true. In Unity this turns false after Apply with makeNoLongerReadable or a load
        /// with markNonReadable.
        /// </summary>
        public bool isReadable => true;

        Texture2D() : this(8, 8) { }   // blank placeholder (Resources.Load of missing art)
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { format = textureFormat; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height, textureFormat, mipChain) { }

        /// <summary>Reads the size from a PNG or JPEG header; anything else keeps the current size.</summary>
        public bool LoadImage(byte[] data) => LoadImage(data, false);
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0) return false;
            if (ImageConversion.TryReadSize(data, out int w, out int h)) { m_Width = w; m_Height = h; return true; }
            return false;
        }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public void Compress(bool highQuality) { }
        public bool Resize(int width, int height) { m_Width = width; m_Height = height; return true; }
        public bool Reinitialize(int width, int height) => Resize(width, height);
        /// <summary>
        /// Pixels are not stored, so GetPixel always gives white here, while Unity gives back what
        /// was set and applied.
        /// </summary>
        public void SetPixel(int x, int y, Color color) { }
        public void SetPixels(Color[] colors) { }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors) { }
        public void SetPixels32(Color32[] colors) { }
        public Color GetPixel(int x, int y) => new Color(1f, 1f, 1f, 1f);
    }

    public class RenderTexture : Texture
    {
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        public static RenderTexture active { get; set; }
        RenderTexture() : this(8, 8, 0) { }
        public RenderTexture(int width, int height, int depth) { m_Width = width; m_Height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => true;
        public void DiscardContents() { }
        /// <summary>
        /// Each call makes a new texture and ReleaseTemporary does nothing, while Unity reuses
        /// textures from a pool.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) => new RenderTexture(width, height, 0);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer);
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Rect textureRect => rect;
        Sprite() { }
        /// <summary>
        /// Centered on zero whatever the pivot, while Unity's sprite bounds move with the pivot.
        /// </summary>
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f));

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
            => new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
    }

    public class Shader : Object
    {
        Shader() { }
        /// <summary>
        /// Never null here. Unity's Shader.Find returns null for a name it doesn't know.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name ?? "" };
        public static int PropertyToID(string name) => (name ?? "").GetHashCode();
    }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> m_Props = new System.Collections.Generic.Dictionary<string, object>();
        public Shader shader { get; set; }
        Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source?.shader; name = source?.name ?? "";
            if (source != null) foreach (var kv in source.m_Props) m_Props[kv.Key] = kv.Value;
            color = source != null ? source.color : new Color(1f, 1f, 1f, 1f);
        }
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);
        public int renderQueue { get; set; } = 2000;
        public string[] shaderKeywords { get; set; } = new string[0];
        public void CopyPropertiesFromMaterial(Material mat)
        {
            if (mat == null) return;
            foreach (var kv in mat.m_Props) m_Props[kv.Key] = kv.Value;
            color = mat.color; mainTextureOffset = mat.mainTextureOffset; mainTextureScale = mat.mainTextureScale;
        }

        T Get<T>(string key, T fallback) => key != null && m_Props.TryGetValue(key, out var v) && v is T t ? t : fallback;
        public void SetTexture(string name, Texture value) => m_Props[name ?? ""] = value;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void SetColor(string name, Color value) { m_Props[name ?? ""] = value; if (name == "_Color") color = value; }
        public Color GetColor(string name) => name == "_Color" ? color : Get(name, new Color(1f, 1f, 1f, 1f));
        public void SetFloat(string name, float value) => m_Props[name ?? ""] = value;
        /// <summary>
        /// Stored under its own key, so GetFloat by the name does not see it, while in Unity the ID
        /// and the name are the same property.
        /// </summary>
        public void SetFloat(int nameID, float value) => m_Props["#" + nameID] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public void SetInt(string name, int value) => m_Props[name ?? ""] = value;
        public int GetInt(string name) => Get(name, 0);
        public void SetVector(string name, Vector4 value) => m_Props[name ?? ""] = value;
        /// <summary>
        /// Always true, while Unity checks the shader for the property.
        /// </summary>
        public bool HasProperty(string name) => true;
        /// <summary>
        /// Only _MainTex is kept here, while Unity sets the offset and scale of any texture
        /// property.
        /// </summary>
        public void SetTextureOffset(string name, Vector2 value) { if (name == "_MainTex") mainTextureOffset = value; }
        public void SetTextureScale(string name, Vector2 value) { if (name == "_MainTex") mainTextureScale = value; }
        /// <summary>
        /// shaderKeywords is left unchanged here, while Unity adds and removes the keyword there.
        /// </summary>
        public void EnableKeyword(string keyword) { }
        public void DisableKeyword(string keyword) { }
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name ?? ""; }
        public int fontSize { get; set; } = 16;
        public bool dynamic => true;
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
        public string text => System.Text.Encoding.UTF8.GetString(m_Bytes);
        public byte[] bytes => (byte[])m_Bytes.Clone();
        public long dataSize => m_Bytes.Length;
        public override string ToString() => text;
    }

    public static class ImageConversion
    {
        public static bool LoadImage(Texture2D tex, byte[] data) => tex != null && tex.LoadImage(data);
        public static bool LoadImage(Texture2D tex, byte[] data, bool markNonReadable) => tex != null && tex.LoadImage(data, markNonReadable);
        /// <summary>Width and height from a PNG or JPEG header.</summary>
        public static bool TryReadSize(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d == null) return false;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
            {
                width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return width > 0 && height > 0;
            }
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    if (m == 0xFF) { i++; continue; }
                    if (m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7)) { i += 2; continue; }
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        height = (d[i + 5] << 8) | d[i + 6];
                        width = (d[i + 7] << 8) | d[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public static class ScreenCapture
    {
        /// <summary>Nothing is rendered, so no picture is written.</summary>
        public static void CaptureScreenshot(string filename) { }
        public static void CaptureScreenshot(string filename, int superSize) { }
    }
}
