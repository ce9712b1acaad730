/*
 * Plays a dodge on the target. Unless the target is already marked dead, it shows the dodge text
 * and plays the model's dodge animation, waiting for U3DUtil.IsAniEnd. When the model has no such
 * animation, it runs the fighter's DodgeCtr instead and waits for that. Play runs _Play as a
 * coroutine and sets state 2 when it finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;
using Logic;

public class DodgeAction : IAction {

    const string actionName = "dodge";

    public DodgeAction() {
    }

    public override string GetName() 
    {
        return actionName;
    }

    static public DodgeAction New() {
        return new DodgeAction();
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

    IEnumerator _Play() {
        if (target == null){
        }
        else{            
            GameObject fo = BattleField.FindFighterGameObject(target.GetRid());
            if (fo != null){
                AnimationPlay ap = fo.GetComponent<AnimationPlay>();
                // A die step sets action/die, so a dodge that comes after death plays nothing.
                if (target.Query<int>("action/die") == 1) {
                    state = 2; // end
                    yield break;
                }
                CombatFontCtr.Show(actionName, target.GetRid());
                /** 播放动作 **/
                int modelID = CombatUtil.GetFighterModel(target);
                string animationName = ModelM.GetModelInfo(modelID).Query<string>(actionName);
                if (ap.Exist(animationName)) {
                    ap.Play(animationName);
                    float now = Time.time;
                    while (!U3DUtil.IsAniEnd(fo, animationName, now)) {
                        yield return null;
                    }
                }
                else {
                    // When the model lacks the dodge animation, the fighter controller's DodgeCtr
                    // plays instead, and the step waits until its IsEnd is set.
                    DodgeCtr dc = FighterController.FindController(target).GetComponent<DodgeCtr>();
                    dc.StartPlay();
                    while (!dc.IsEnd) {
                        yield return null;
                    }
                }
            }
        }
        state = 2; // end
    }
}
