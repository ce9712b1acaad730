using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { throw new NotImplementedException(); }
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) { throw new NotImplementedException(); }
    }
}
