/*
 * Draws straight lines in immediate-mode GUI by stretching and rotating one shared 1x1 texture.
 * Every overload leads into the four-argument Vector2 version, with GUI.contentColor and width 1
 * as defaults. The Rect overloads treat rect as the segment from (x, y) to (x+width, y+height).
 */
using UnityEngine;

/// <summary>
/// 在GUI上绘制线段
/// </summary>
public class Drawing
{
    public static Texture2D lineTex;

    public static void DrawLine(Rect rect)
    {
        DrawLine(rect, GUI.contentColor, 1.0f);
    }

    public static void DrawLine(Rect rect, Color color)
    {
        DrawLine(rect, color, 1.0f);
    }

    public static void DrawLine(Rect rect, float width)
    {
        DrawLine(rect, GUI.contentColor, width);
    }

    public static void DrawLine(Rect rect, Color color, float width)
    {
        DrawLine(new Vector2(rect.x, rect.y), new Vector2(rect.x + rect.width, rect.y + rect.height), color, width);
    }

    public static void DrawLine(Vector2 pointA, Vector2 pointB)
    {
        DrawLine(pointA, pointB, GUI.contentColor, 1.0f);
    }

    public static void DrawLine(Vector2 pointA, Vector2 pointB, Color color)
    {
        DrawLine(pointA, pointB, color, 1.0f);
    }

    public static void DrawLine(Vector2 pointA, Vector2 pointB, float width)
    {
        DrawLine(pointA, pointB, GUI.contentColor, width);
    }

    public static void DrawLine(Vector2 pointA, Vector2 pointB, Color color, float width)
    {
        //保存当前的变换矩阵
        Matrix4x4 savedMatrix = GUI.matrix;

        //线段使用的纹理只需创建一次
        if (!lineTex)
        {
            lineTex = new Texture2D(1, 1);
        }

        //保存当前颜色
        Color savedColor = GUI.color;
        GUI.color = color;

        //计算线段与水平方向的夹角
        float angle = Vector3.Angle(pointB - pointA, Vector2.right);
        // Vector3.Angle returns an unsigned angle in degrees, so the sign is restored from the y
        // order. For example, from (0,10) to (10,0) gives 45, which becomes -45.
        if (pointA.y > pointB.y)
        {
            angle = -angle;
        }

        //拉伸并旋转后绘制
        GUIUtility.ScaleAroundPivot(new Vector2((pointB - pointA).magnitude, width), new Vector2(pointA.x, pointA.y + 0.5f));
        GUIUtility.RotateAroundPivot(angle, pointA);
        GUI.DrawTexture(new Rect(pointA.x, pointA.y, 1, 1), lineTex);

        //还原矩阵和颜色
        GUI.matrix = savedMatrix;
        GUI.color = savedColor;
    }
}
