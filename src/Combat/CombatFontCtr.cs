/*
 * Spawns a label named after its type at the fighter's blood_pos point, and does nothing when the
 * rid has no fighter.
 */
using UnityEngine;

// 战斗者头上的飘字（闪避、免疫、无效……）
public class CombatFontCtr : CombatLabel
{
    public static void Show(string type, string rid)
    {
        GameObject fo = BattleField.FindFighterGameObject(rid);
        if (fo == null) {
            return;
        }
        CombatFontCtr f = New<CombatFontCtr>("font_" + type);
        f.text = type;
        // The lookup returns the model, so its parent is the fighter object that owns blood_pos.
        f.transform.position = U3DUtil.FindChild(fo.transform.parent.gameObject, "blood_pos").transform.position;
    }
}
