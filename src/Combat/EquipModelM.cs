/*
 * Immediately removes the first descendant named 'weapon', found depth-first; nothing happens if
 * there is none.
 */
using UnityEngine;

// 模型上的装备：武器是模型的"weapon"子物体，战斗中收起就是拿掉
public class EquipModelM
{
    public static void HideWeapon(GameObject fo)
    {
        GameObject weapon = U3DUtil.FindChild(fo, "weapon");
        if (weapon != null) {
            Object.DestroyImmediate(weapon);
        }
    }
}
