/*
 * Clones a prefab under a parent, drops Unity's '(Clone)' name suffix and reapplies the prefab's
 * local position after parenting; InstantiateLayer also copies the parent's layer.
 */
using UnityEngine;

// 实例化并挂到parent下，保持预制件自己的局部位置
public class GameObjectLoader
{
    public static GameObject Instantiate(GameObject prefab, Transform parent)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        go.transform.parent = parent;
        go.transform.localPosition = prefab.transform.localPosition;
        return go;
    }

    // 同时用父物体的层
    public static GameObject InstantiateLayer(GameObject prefab, Transform parent)
    {
        GameObject go = Instantiate(prefab, parent);
        // With no parent, the clone keeps the prefab's layer.
        if (parent != null) {
            go.layer = parent.gameObject.layer;
        }
        return go;
    }
}
