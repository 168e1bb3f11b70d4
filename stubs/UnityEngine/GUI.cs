// Stand-in for the Unity engine: immediate-mode GUI. Every control drawn in a pass is recorded so
// that the player can show the screen; a pass carries at most one click and one piece of typed text.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public string name;

        public GUIStyle(string name) { this.name = name; }

        /// <summary>A style of that name.</summary>
        public static implicit operator GUIStyle(string name) { return new GUIStyle(name); }
    }

    public class GUISkin : Object { }

    /// <summary>One control drawn in the last OnGUI pass.</summary>
    public struct DrawnControl
    {
        public string kind;
        public Rect rect;
        public string style;
        public string text;
        public override string ToString() { return $"{kind} {rect} {style} \"{text}\""; }
    }

    public static class GUI
    {
        static Vector2? click;
        static string typed;
        static Rect? focus;

        public static Matrix4x4 matrix { get; set; }
        public static GUISkin skin { get; set; }
        /// <summary>The controls drawn in the last OnGUI pass, in order.</summary>
        public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();

        internal static void BeginPass(Vector2? click, string typed)
        {
            GUI.click = click;
            GUI.typed = typed;
            Drawn.Clear();
        }

        internal static void ResetFocus() { focus = null; }

        static void Draw(string kind, Rect position, string text, GUIStyle style)
        {
            Drawn.Add(new DrawnControl { kind = kind, rect = position, style = style?.name, text = text });
        }

        /// <summary>True when the pass's click lies in the rect; the click is then used up.</summary>
        static bool Hit(Rect position)
        {
            if (click == null || !position.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, style); }

        public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw("Button", position, text, style);
            return Hit(position);
        }

        public static string TextField(Rect position, string text, GUIStyle style)
        {
            if (Hit(position)) focus = position;
            if (typed != null && focus.Equals(position))
            {
                text += typed;
                typed = null;
            }
            Draw("TextField", position, text, style);
            return text;
        }
    }
}
