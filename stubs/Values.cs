// Stand-in for Unity's value types, assets and per-object parts (transform, GUI texture and text,
// animation, renderer): only the members that the game's scripts use. It is not Unity's code.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    public enum WrapMode { Once, Loop, PingPong }

    public enum KeyCode { Escape, Menu }

    public enum TextAnchor { UpperLeft, UpperCenter }

    public class Transform
    {
        public Vector3 position, eulerAngles;
    }

    public class GUITexture
    {
        public Rect pixelInset;
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText
    {
        public Vector2 pixelOffset;
        public string text = "";
        public int fontSize;
    }

    public class Animation
    {
        string playing;
        public WrapMode wrapMode;
        public void Play(string clip) => playing = clip;
        /// <summary>
        /// Unity's IsPlaying turns false once a clip ends, but here it stays true until another
        /// clip is played.
        /// </summary>
        public bool IsPlaying(string clip) => playing == clip;
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer
    {
        public Material material { get; } = new Material();
    }
}
