/*
 * Plays a fighter's death. With a skill effect, it picks the death animation from that effect's
 * damage-animation set at hp 0, and may first switch the fighter's model or texture. It then marks
 * the target dead, plays the map health-bar death, and hands the animation name to
 * CombatStatusM.DieAni. With no effect id, the name stays empty. Play runs _Play as a coroutine,
 * and the action ends after one frame.
 */
using UnityEngine;
using System.Collections;
using Logic.LPC;
using Logic;

public class DieAction : IAction {
    const string actionName = "die";

    int skillEffectID = 0;
    public DieAction() {
    }

    public override string GetName() {
        return actionName;
    }

    static public DieAction New(int skillEffectID) {
        return new DieAction() { 
            skillEffectID = skillEffectID
        };
    }

    public override void Play()
    {
        state = 1; // playing
        Coroutine.DispatchService(_Play(), null,
                                  () => {
                                      state = 2;
                                  }, string.Empty);
    }

    public override void Abort()
    {
        state = 2; // end
    }

    IEnumerator _Play()
    {
        string dieAni = string.Empty;
        if (target == null) {
            state = 2; // end
            yield break;
        }
        if (skillEffectID > 0) {
            int model = CombatUtil.GetFighterModel(target);
            string damageAni = EffectM.GetEffectInfo(skillEffectID)[0].Query<string>("damage_ani");
            IRow seq = DamageAniM.GetAniByHp(DamageAniM.GetAniId(model, damageAni), 0, target.QueryAttrib("max_hp"));
            if (seq != null) {
                damageAni = seq.Query<string>(actionName);
            }
            else {
                damageAni = string.Empty;
            }
            // A name without a leading '#' is the death animation itself. With a '#', the rest is
            // a key for DamageAniM.GetDieAniInfo, whose row can switch the model and texture and
            // names the animation.
            if (!damageAni.StartsWith("#")) {
                dieAni = damageAni;
            }
            else {
                var row = DamageAniM.GetDieAniInfo(model, damageAni.Substring(1));
                if (row != null) {
                    // The model switch is skipped when OptionM.gappMode is set or the prefab is
                    // not loaded.
                    if (row.Query<int>("switch_model") > 0 && !OptionM.gappMode) {
                        GameObject prefab = ModelPreLoader.GetModel(row.Query<int>("switch_model"));
                        if (prefab != null) {
                            CombatUtil.ChangeModel(target, prefab, -1, row.Query<int>("switch_model"));
                        }
                    }
                    if (!string.IsNullOrEmpty(row.Query<string>("switch_texture"))) {
                        var modelInfo = ModelM.GetModelInfo(CombatUtil.GetFighterModel(target));
                        //只是替换主模型的材质
                        if (modelInfo == null || modelInfo.Query<int>("switch_texture") == 1) {
                            Texture texture = ModelPreLoader.GetTexture(row.Query<string>("switch_texture"));
                            if (texture != null) {
                                // When the replace column is 1, true is passed as the last
                                // ChangeTexture argument.
                                CombatUtil.ChangeTexture(target, texture, row.Query<int>("replace") == 1);
                            }
                        }
                    }

                    dieAni = row.Query<string>("animation");
                }
            }
        }
        // Setting action/die makes the later damage and dodge steps skip this fighter.
        target.dbase.Set("action/die", 1);

        //气血条死亡
        MapBloodAni.PlayDie(target.GetRid());
        
        CombatStatusM.DieAni(target, dieAni);
        // One frame passes before the action is marked as ended.
        yield return null;
        state = 2; // end
    }
}
