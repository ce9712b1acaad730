/*
 * Plays the on-screen feedback for a cure. For each of hp, mp and tp, it draws one floating number
 * per cure entry on the target fighter and staggers the numbers 0.4 seconds apart. For hp it also
 * plays the map health-bar cure animation. New creates the action from one cure mapping, and
 * Combine appends further mappings so that several cures show under one action. Play runs _Play as
 * a coroutine with state 1 and sets state 2 when it finishes, while Abort only marks the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;
using Logic;

public class CureAction : IAction {
    const string actionName = "cure";
    /// <summary>
    /// Each element is a mapping with cure_type, points and new_value, where points and new_value
    /// are keyed by hp, mp or tp.
    /// </summary>
    List<LPCValue> datas = new List<LPCValue>();

    public CureAction() {
    }

    public override string GetName() 
    {
	return actionName;
    }

    static public CureAction New(LPCValue data)
    {
        CureAction sa = new CureAction();
        sa.datas.Add(data);
        return sa;
    }

    public override void Play()
    {
        state = 1; // playing
        Coroutine.DispatchService(_Play(), null,
                                  () => {
                                      state = 2; // end
                                  }, string.Empty);
    }

    public override void Abort()
    {
        state = 2; // end
    }

    public void Combine(ActionNode target)
    {
        datas.Add(target.para);
    }

    IEnumerator _Play() {
        GameObject ob = null;
        int count = 0;
        if (target == null) {
        }
        else if ((ob = BattleField.FindFighterGameObject(target.GetRid())) != null) {
            // Types form the outer loop and entries the inner one, so all hp numbers show before
            // any mp number. Example: two entries that each have hp and mp give four numbers, with
            // delays of 0, 0.4, 0.8 and 1.2 seconds.
            foreach (string type in new string[] {"hp", "mp", "tp"}) {
                foreach (LPCValue data in datas) {
                    int cureType = data.AsMapping["cure_type"].AsInt;
                    var points = data.AsMapping["points"].AsMapping;
                    var newValue = data.AsMapping["new_value"].AsMapping;
                    if (!points.ContainsKey(type)) {
                        continue;
                    }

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
                    bc.bShowBackground = false;
                    //位置
                    var c = ob.GetComponent<BloodPosConfig>();
                    if (c == null) {
                        c = ob.AddComponent<BloodPosConfig>();
                    }
                    // The first number drawn sits at the config's center, and later ones cycle
                    // through its offsets by count.
                    if (count == 0) {
                        bc.offset = c.center;
                    }
                    else {
                        bc.offset = c.offsets[count % c.offsets.Length];
                    }
                    bc.Draw(target, points[type].AsInt, target.Query<int>("actor_type"), cureType, newValue[type].AsInt, BloodController.BloodState.CURE, bloodType, count * 0.4f);
                    if (type == "hp") {
                        MapBloodAni.PlayCure(target.GetRid(), newValue[type].AsInt);
                    }
                    count += 1;
                }
            }
            // The wait is count*400 ms, which matches the 0.4 s stagger per number; when no entry
            // has any of the three types, count stays 0 and the wait is zero.
            yield return new WaitForMSeconds(count * 400);
        }

        state = 2; // end
    }
}
