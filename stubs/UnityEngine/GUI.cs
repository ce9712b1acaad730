using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        public static Color color { get; set; }
        public static Color contentColor { get; }
        public static void DrawTexture(Rect position, Texture image) { throw new NotImplementedException(); }
        public static Matrix4x4 matrix { get; set; }
    }
}
