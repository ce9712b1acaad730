/*
 * Combat-status helpers: DieAni falls back to the generic 'die' clip when the requested one is
 * missing, and does nothing for an unknown rid; IsNoAnimation is true when either status counter
 * is above zero.
 */
using UnityEngine;

// 战斗状态：冰冻、石化中的战斗者不播受创动作
public class CombatStatusM
{
    public static void DieAni(Property ob, string dieAni)
    {
        GameObject fo = BattleField.FindFighterGameObject(ob.GetRid());
        if (fo == null) {
            return;
        }
        AnimationPlay ap = fo.GetComponent<AnimationPlay>();
        if (!ap.Exist(dieAni)) {
            dieAni = "die";
        }
        ap.Play(dieAni);
    }

    public static bool IsNoAnimation(Property ob)
    {
        return ob.Query<int>("status/freeze") > 0 || ob.Query<int>("status/stone") > 0;
    }
}
