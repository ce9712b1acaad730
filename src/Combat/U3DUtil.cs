/*
 * Scene helpers: FindChild searches depth-first, tests each child before its own subtree, and
 * returns the first match or null; the parent itself is never matched.
 */
using UnityEngine;

public class U3DUtil
{
    // 在子孙里按名字找
    public static GameObject FindChild(GameObject parent, string name)
    {
        foreach (Transform t in parent.transform) {
            if (t.name == name) {
                return t.gameObject;
            }
            GameObject go = FindChild(t.gameObject, name);
            if (go != null) {
                return go;
            }
        }
        return null;
    }

    public static bool IsAniEnd(GameObject go, string ani, float startTime)
    {
        // A missing clip has length 0, so it counts as ended at once.
        return Time.time - startTime >= go.GetComponent<AnimationPlay>().GetAniLen(ani);
    }
}
