// Stand-in for the Unity engine's immediate-mode GUI: it draws nothing, but records each label and
// group of the frame, in screen pixels, in Engine.drawn, and a Button answers the host's click.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft,
        UpperRight
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
        internal static Vector2? click;
        private static Stack<Vector2> groups = new Stack<Vector2>();

        private static Rect OnScreen(Rect position)
        {
            foreach (Vector2 g in groups)
            {
                position.x += g.x;
                position.y += g.y;
            }
            return matrix.Apply(position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.drawn.Add(new KeyValuePair<string, Rect>(text, OnScreen(position)));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return click.HasValue && OnScreen(position).Contains(click.Value);
        }

        public static void BeginGroup(Rect position)
        {
            Engine.drawn.Add(new KeyValuePair<string, Rect>("", OnScreen(position)));
            groups.Push(new Vector2(position.x, position.y));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }
    }
}
