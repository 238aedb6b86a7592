// Stand-in for Unity's immediate-mode GUI: only the members that the game's scripts use. Nothing
// is rendered; each call is recorded as drawn in this frame (Host.Drawn), and a button answers
// true when this frame's click lies in its rect and no earlier button took it.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color backgroundColor = Color.white;
        public static int depth;
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, Texture image) => Host.Draw("button", image?.name, position, true);

        public static void Box(Rect position, Texture image) => Host.Draw("box", image?.name, position, false);

        public static void Box(Rect position, string text) => Host.Draw("box", text, position, false);
    }

    public class GUISkin
    {
        public Font font;
        public GUIStyle box = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
        public bool stretchWidth, stretchHeight;
        public Vector2 contentOffset;
        public RectOffset padding = new RectOffset();
        public TextAnchor alignment;
    }

    public class RectOffset
    {
        public int top, bottom, left, right;
    }
}
