/*
 * Grays a GameObject's button, or restores it, by setting the flag on its GrayCtr component; the
 * component is added on first use.
 */
using UnityEngine;

/// <summary>
/// 按钮灰化：gray 为真时按钮显示为灰色，等待中不再响应
/// </summary>
public class GrayCtr : MonoBehaviour
{
    public bool gray;

    public static void StartGray(GameObject go)
    {
        SetGray(go, true);
    }

    public static void StopGray(GameObject go)
    {
        SetGray(go, false);
    }

    private static void SetGray(GameObject go, bool gray)
    {
        // Unity's overloaded equality also treats a destroyed object as null here, so such an
        // object is ignored too.
        if (go == null)
        {
            return;
        }
        GrayCtr ctr = go.GetComponent<GrayCtr>();
        if (ctr == null)
        {
            ctr = go.AddComponent<GrayCtr>();
        }
        ctr.gray = gray;
    }
}
