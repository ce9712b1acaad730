/*
 * Plays damage on a target fighter. It splits each damage entry into its combo hits, draws a
 * floating number per hit and stat, shakes the camera for some damage types, and starts one
 * damage-animation coroutine per number. _Play raises the target's damage_action_count, and
 * EndAction lowers it. The action ends in _Play when no animation was started; otherwise it ends
 * in the finally block of the PlayAni started for the last hit. Combine appends other nodes' para
 * mappings, and each entry's index in datas shifts both the position and the delay of its numbers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;
using Logic;

public class DamageAction : IAction {
    const string actionName = "damage";
    const float HIGHT_LIGHT_LEN = 0.4f;
    List<LPCValue> datas = new List<LPCValue>();
    public ActionNode actionNodeInfo;

    /// <summary>
    /// Blood sets this when it starts any PlayAni; while it is true, ending the action is left to
    /// the last PlayAni rather than to _Play or the Play callback.
    /// </summary>
    bool bDamageAniPlay = false;
    float aniLen = 0f;
    /// <summary>
    /// Holds the most recent controller that shows a background, and Blood stores each later delay
    /// in its totalTime.
    /// </summary>
    BloodController firstBloodCtr = null;
    /// <summary>
    /// Set once any entry's final hp is zero or below. PlayAni passes hp &lt;= 0 || dieAfterDamage
    /// to the fly-away, so the fly-away can end as a death even for a hit that left hp.
    /// </summary>
    bool dieAfterDamage = false;

    public DamageAction() {
    }

    public override string GetName() {
        return actionName;
    }

    static public DamageAction New(LPCValue data) {
        DamageAction da = new DamageAction();
        da.datas.Add(data);
        return da;
    }

    public override void Play(){
        state = 1; // playing
        Coroutine.DispatchService(_Play(), null,
                                  () => {
                                      if (!bDamageAniPlay) {
                                          EndAction();
                                      }
                                  }, string.Empty);
    }

    public override void Abort()
    {
        EndAction();
    }

    public void EndAction() { 
        // bEnd is read before state is set to 2, so the counter is lowered only when IsEnd was
        // false on entry, and it is never taken below 0.
        bool bEnd = IsEnd();
        state = 2; // end
        if (target != null && !bEnd) {
            int c = target.dbase.Query("damage_action_count", 0);
            if (c > 0) {
                target.dbase.Set("damage_action_count", c - 1);
            }
        }
    }

    public void Combine(ActionNode target)
    {
        datas.Add(target.para);
    }

    IEnumerator _Play() {
        if (target == null) {
        } else{
            GameObject fo = BattleField.FindFighterGameObject(target.GetRid());
            if (fo != null) {
                // Raised once per play, and only when the fighter object exists.
                target.dbase.Set("damage_action_count", target.dbase.Query("damage_action_count", 0) + 1);
                for (int index = 0; index < datas.Count; ++index) {
                    LPCValue v = datas[index];
                    // A missing combo key, or a combo below 1, counts as one hit.
                    int count = 1;
                    if (v.AsMapping.ContainsKey("combo")) {
                        count = v.AsMapping["combo"].AsInt;
                    }
                    if (count < 1) {
                        count = 1;
                    }
                    int damageType = v.AsMapping["damage_type"].AsInt;
                    var points = v.AsMapping["points"].AsMapping;
                    var newValue = v.AsMapping["new_value"].AsMapping;
                    
                    bool oneDeadly = false;
                    // These damage types shake the close-up camera when it is present and enabled,
                    // and otherwise the combat camera; oneDeadly stays set only for a single-hit
                    // entry.
                    if (damageType == 5 || damageType == 6 || damageType == 4) {
                        oneDeadly = true;
                        if (GameObject.Find("CloseUpCamera") != null && GameObject.Find("CloseUpCamera").camera.enabled) {
                            GameObject.Find("CloseUpCamera").GetComponent<ShakeCtr>().StartPlay();
                        }
                        else {
                            GameObject.Find("CombatCamera").GetComponent<ShakeCtr>().StartPlay();
                        }
                        if (count > 1) {
                            oneDeadly = false;
                        }
                    }

                    List<LPCMapping> listPoints;
                    List<LPCMapping> listNewValues;
                    // Splits the entry's totals into count per-hit mappings; see SplitNumber for
                    // how the values are derived.
                    SplitNumber(points, newValue, count, out listPoints, out listNewValues);
                    for (int i = 0; i < listPoints.Count; ++i) {
                        // Only the final hit of the final entry gets isLast, so its PlayAni is the
                        // one that ends the action.
                        Blood(fo, 
                              listPoints[i], 
                              listNewValues[i], 
                              damageType, 
                              index, 
                              i, 
                              v.AsMapping["combo_delay"], 
                              v.AsMapping.ContainsKey("effectID") ? v.AsMapping["effectID"].AsInt : 0,
                              target.QueryAttrib("max_hp"),
                              oneDeadly,
                              index == datas.Count - 1 && i == listPoints.Count - 1);
                    }

                    // Checked after the hits are queued, against the entry's final hp.
                    if (newValue.ContainsKey("hp") && newValue["hp"].AsInt <= 0) {
                        dieAfterDamage = true;
                    }
                }
            }
        }
        // When no PlayAni was started, for example because Blood returned early or the target
        // allows no animation, the action ends here.
        if (!bDamageAniPlay) {
            EndAction();
        }
        yield return null;
    }

    /// <summary>
    /// Plays one hit's reaction on the target after delayTime seconds. When isLast is set, it ends
    /// the action in the finally block, so every early exit also ends it. hp is the hit's new hp,
    /// or maxHp when the hit has no hp part.
    /// </summary>
    IEnumerator PlayAni(float delayTime, int effectID, int hp, int maxHp, bool isLast, bool isDeadly)
    {
        try {
            if (target == null) {
                if (isLast) {
                    EndAction();
                }
                yield break;
            }
            GameObject fo = BattleField.FindFighterGameObject(target.GetRid());
            if (fo == null) {
                if (isLast) {
                    EndAction();
                }
                yield break;
            }
            AnimationPlay ap = fo.GetComponent<AnimationPlay>();
            int model = CombatUtil.GetFighterModel(target);
            int slow = 1000;
            float delayStop = 0f;
            //damageAni
            string damageAni = string.Empty;
            // A deadly last hit, or a node marked to_be_end, forces the fixed fly-away animation.
            if ((isDeadly && isLast) || (actionNodeInfo != null && actionNodeInfo.args.ContainsKey("to_be_end"))) {
                damageAni = "flyaway_9999";
            }
            else if (effectID > 0 && EffectM.GetEffectInfo(effectID) != null) {
                // The effect's damage_ani names a set whose row is picked by hp against maxHp.
                // That row supplies the slow-motion value and the animation, and with no row the
                // animation is cleared.
                damageAni = EffectM.GetEffectInfo(effectID)[0].Query<string>("damage_ani");
                IRow seq = DamageAniM.GetAniByHp(DamageAniM.GetAniId(model, damageAni), hp, maxHp);
                if (seq != null) {
                    slow = seq.Query<int>("damage_slowmotion");
                    damageAni = seq.Query<string>(actionName);
                }
                else {
                    damageAni = string.Empty;
                }
                target.dbase.Set("effect_id", effectID);
            }
            // A fly-away that FlyAwayM.CheckPlay refuses on the last hit is dropped. With
            // to_be_end it becomes a short slow-motion instead, using slow 50 and delayStop 0.8.
            if (FlyAwayM.IsFlyAwayAni(damageAni) && !FlyAwayM.CheckPlay(target) && isLast) {
                damageAni = string.Empty;
                if (actionNodeInfo != null && actionNodeInfo.args.ContainsKey("to_be_end")) {
                    slow = 50;
                    delayStop = 0.8f;
                }
            }
            // An empty choice falls back to the model's own damage animation, and so does a
            // fly-away chosen for any hit but the last.
            if (string.IsNullOrEmpty(damageAni)) {
                damageAni = ModelM.GetModelInfo(model).Query<string>(actionName);
            }
            if (!isLast && FlyAwayM.IsFlyAwayAni(damageAni)) {
                damageAni = ModelM.GetModelInfo(model).Query<string>(actionName); 
            }

            if (delayTime > 0) {
                yield return new WaitForMSeconds(delayTime * 1000);
            }

            if (FighterController.FindController(target) != null && FighterController.FindController(target).GetComponent<HighlightCtr>() != null) {
                FighterController.FindController(target).GetComponent<HighlightCtr>().StartPlay(HIGHT_LIGHT_LEN);
            }

            // A fighter already marked dead by a die step plays no reaction.
            if (target.Query<int>("action/die") == 1) {
                if (isLast) {
                    EndAction();
                }
                yield break;
            }            

            if (WindFlyM.IsWindFlayAni(damageAni)) {
                // slow / 1000 is passed as the slow-motion factor, so 1000 sets no slow-motion and
                // 250 passes 0.25; slow-motion is switched off again after the fly ends.
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(true, slow / 1000.0f);
                }

                FlyDamageCtr.Play(fo, damageAni, hp <= 0);
                while (!FlyDamageCtr.IsEnd(fo)) {
                    yield return null;
                }
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(false, 0);
                }
            }
            else if (FlyAwayM.IsFlyAwayAni(damageAni)) {
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(true, slow / 1000.0f);
                }
                FlyAwayCtr.StartFly(target, FlyAwayM.GetAniInfo(damageAni), hp <= 0 || dieAfterDamage);
                while (!FlyAwayCtr.IsEnd(target)) {
                    yield return null;
                }
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(false, 0);
                }
            }
            else {
                // At zero hp the target only waits for any fly-away still running and, on the last
                // hit, ends the action, without playing the normal damage animation.
                if (hp <= 0) {
                       // Only the to_be_end case sets delayStop; with slow 50 and delayStop 0.8,
                       // this calls PlayAndDelayDestruct(0.05, 0.04).
                       if (delayStop > 0 && slow != 1000 && slow > 0) {
                        SlowMotionCtr.PlayAndDelayDestruct(slow / 1000.0f, delayStop * slow / 1000.0f);
                    }
                    
                    while (!FlyAwayCtr.IsEnd(target)) {
                        yield return null;
                    }
                    if (isLast) {
                        EndAction();
                    }
                    yield break;
                }
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(true, slow / 1000.0f);
                }
                // An animation the player lacks falls back to the model's default, and if Play
                // still fails the hit waits a fixed 500 ms.
                if (ap != null && !ap.Exist(damageAni)) {
                    damageAni = ModelM.GetModelInfo(model).Query<string>(actionName);
                }
                if (ap != null && ap.Play(damageAni)) {
                    yield return new WaitForMSeconds(ap.GetAniLen(damageAni) * 1000);
                }
                else {
                    App.log.Trace("DamageAction.cs", "没有受创动作：{0}，不播放", damageAni);
                    yield return new WaitForMSeconds(500);
                }
                if (slow != 1000 && slow > 0) {
                    SlowMotionCtr.SetEnable(false, 0);
                }
                // Waiting for any running fly-away stops the last hit from ending the action while
                // the target is still flying.
                while (!FlyAwayCtr.IsEnd(target)) {
                    yield return null;
                }
            }
        }
        finally {
            // Runs on every exit, so an early break that already called EndAction calls it again
            // here; the counter drops only when IsEnd was false on that call.
            if (isLast) {
                EndAction();
            }
        }
    }

    /// <summary>
    /// Draws one hit's numbers, with one BloodController per hp, mp or tp key, and starts a PlayAni
    /// for each number unless the target has no animation or is dead. It does nothing without the
    /// fighter object, its parent, or a CloseUpCamera object in the scene.
    /// </summary>
    void Blood(GameObject ob, LPCMapping points, LPCMapping newValue, int damageType, int index, int sequenceIndex, LPCValue delayTimes, int effectID, int maxHp, bool oneDeadly, bool isLast) {
        if (ob == null 
                            || GameObject.Find("CloseUpCamera") == null 
                            || ob.transform.parent == null) {
            return;
        }
        foreach (string type in points.Keys) {
            BloodController.BloodType bloodType;
            if (type == "hp") {
                bloodType = BloodController.BloodType.HP;
            }
            else if (type == "mp") {
                bloodType = BloodController.BloodType.MP;
            }
            else if (type == "tp") {
                bloodType = BloodController.BloodType.TP;
            }
            else {
                continue;
            }
            BloodController bc = BloodController.New();
            bc.transform.position = U3DUtil.FindChild(ob.transform.parent.gameObject, "blood_pos").transform.position;
            bc.pos = bc.transform.position;
            bc.oneDeadly = oneDeadly;
            // Only the first hit of an entry shows the bar background; later combo hits draw the
            // number alone.
            bc.bShowBackground = sequenceIndex == 0;
            if (bc.bShowBackground) {
                firstBloodCtr = bc;
            }

            float delay = bc.delayTime * index;
            //位置
            BloodPosConfig c = ob.GetComponent<BloodPosConfig>();
            if (c == null) {
                c = ob.AddComponent<BloodPosConfig>();
            }
            // The first hit of the first entry sits at the center, and all others cycle through
            // the offsets by index plus sequenceIndex; with 4 offsets, entry 1 hit 2 uses
            // offsets[3].
            if (index == 0 && sequenceIndex == 0) {
                bc.offset = c.center;
            }
            else {
                bc.offset = c.offsets[(index + sequenceIndex) % c.offsets.Length];
            }
            if (effectID > 0) {
                bc.deadlyAni = EffectM.GetEffectInfo(effectID)[0].Query<string>("deadly_ani");
            }

            // Combo hits after the first add the hp delay from combo_delay at sequenceIndex - 1
            // when it exists, and otherwise 0.2 s per hit index; without combo_delay, hit 2 of
            // entry 0 waits 0.4 s.
            if (sequenceIndex > 0) {
                if (delayTimes != null && sequenceIndex <= delayTimes.AsArray.Count && type == "hp") {
                    delay += delayTimes.AsArray[sequenceIndex - 1].AsFloat;
                }
                else {
                    delay += 0.2f * sequenceIndex;
                }
            }

            bc.Draw(target, points[type].AsInt, target.Query<int>("actor_type"), damageType, newValue[type].AsInt, BloodController.BloodState.DAMAGE, bloodType, delay);
            if (firstBloodCtr != null) {
                firstBloodCtr.totalTime = delay;
            }
            
            if (CombatStatusM.IsNoAnimation(target) || target.Query<int>("action/die") == 1) {
            }
            else {
                aniLen = Mathf.Max(delay, aniLen);
                bDamageAniPlay = true;
                // Each number starts its own PlayAni, so an entry with both hp and mp keys starts
                // two for the same hit.
                Coroutine.DispatchService(PlayAni(delay, effectID, points.ContainsKey("hp") ? newValue["hp"].AsInt : maxHp, maxHp, isLast, damageType == 5 || damageType == 6 || damageType == 4), null, null, string.Empty);
            }
        }
    }


    /// <summary>
    /// Turns totals into per-hit mappings: hit i gets its piece of each stat's points, and a value
    /// equal to the final value plus the points still to come. Example: hp points 100 and new value
    /// 400, split as 30, 35 and 35, give per-hit values of 470, 435 and 400, ending at the entry's
    /// new value.
    /// </summary>
    void SplitNumber(LPCMapping points, LPCMapping values, int count, out List<LPCMapping> nPoints, out List<LPCMapping> nValues) {
        nPoints = new List<LPCMapping>();
        nValues = new List<LPCMapping>();
        foreach (string type in new string[] {"hp", "mp", "tp"}) {
            if (!points.ContainsKey(type)) {
                continue;
            }
            int p = points[type].AsInt;
            int v = values[type].AsInt;
            int[] pieces = SplitNumber(p, count);
            for (int i = 0; i < count; ++i) {
                // One mapping per hit holds every type of that hit.
                if (nPoints.Count == i) {
                    nPoints.Add(LPCValueFactory.CreateMapping().AsMapping);
                    nValues.Add(LPCValueFactory.CreateMapping().AsMapping);
                }
                nPoints[i][type] = LPCValueFactory.Create(pieces[i]);
                p -= pieces[i];

                nValues[i][type] = LPCValueFactory.Create(v + p);
            }
        }
    }

    /// <summary>
    /// Splits number into count pieces, where each of the first count-1 pieces is number/count plus
    /// or minus a fifth of that, and the last piece takes the remainder. Example: 100 split into 3
    /// gives div 33 and offset 6, so the first two pieces fall in 27 to 39 and the last takes what
    /// is left.
    /// </summary>
    int[] SplitNumber(int number, int count) {
        List<int> result = new List<int>();
        if (count == 1) {
            result.Add(number);
        }
        else {
            int div = number / count;
            int offset = div / 5;
            for (int i = 0; i < count - 1; ++i) {
                int n = div + Random.Range(-offset, offset + 1);
                // A piece that would leave less than 1 for each remaining piece, or a piece below
                // 1, becomes 1.
                if (n > number - (count - i - 1)) {
                    n = 1;
                }
                if (n < 1) {
                    n = 1;
                }
                number -= n;
                result.Add(n);
            }
            result.Add(number);
        }
        return result.ToArray();
    }
}
