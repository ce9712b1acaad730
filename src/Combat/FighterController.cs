/*
 * BattleField registers this component per rid. The lookups return null for a null object or rid,
 * an unknown rid, or a destroyed controller, because Unity's == treats destroyed objects as null.
 */
using UnityEngine;

// 战斗者的控制器：记着对象、当前模型编号和模型物体
public class FighterController : MonoBehaviour
{
    public int model;
    public GameObject modelObject;
    public Texture texture;
    public bool textureReplaced;

    public static FighterController FindController(Property ob)
    {
        return ob == null ? null : Find(ob.GetRid());
    }

    internal static FighterController Find(string rid)
    {
        FighterController fc;
        if (rid == null || !BattleField.fighters.TryGetValue(rid, out fc) || fc == null) {
            return null;
        }
        return fc;
    }
}
