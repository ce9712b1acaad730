// Stand-in for UnityEngine.GUI: immediate-mode drawing state; DrawTexture records each quad in GUI.drawn (the stand-in renderer).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// contentColor is stored, but DrawTexture records only color, not contentColor.
    /// </summary>
    public class GUI
    {
        public static List<(Rect rect, Matrix4x4 matrix, Color color, Texture texture)> drawn = new List<(Rect, Matrix4x4, Color, Texture)>();
        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add((position, matrix, color, image));
        }

        internal static void Reset()
        {
            drawn.Clear();
            color = contentColor = Color.white;
            matrix = Matrix4x4.identity;
        }
    }
}
