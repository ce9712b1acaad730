// Stand-in for UnityEngine.GUIUtility: pivot helpers that compose GUI.matrix as Unity does (new = pivot op * old).
using System;

namespace UnityEngine
{
    public class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            double r = angle * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            GUI.matrix = Matrix4x4.AroundPivot(c, -s, s, c, pivotPoint) * GUI.matrix;
        }

        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            GUI.matrix = Matrix4x4.AroundPivot(scale.x, 0, 0, scale.y, pivotPoint) * GUI.matrix;
        }
    }
}
