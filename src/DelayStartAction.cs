/*
 * Holds the action sequence while a status close-up plays. _Play polls StatusCloseup.IsPlaying
 * each frame and ends as soon as it stops or 2 seconds pass, whichever comes first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;

public class DelayStartAction : IAction {
    const string actionName = "delay_start";
	LPCValue targets;

    public DelayStartAction() {
    }

    public override string GetName() 
    {
	return actionName;
    }

    static public DelayStartAction New(LPCValue targets)
    {
        DelayStartAction sa = new DelayStartAction();
        sa.targets = targets;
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

    IEnumerator _Play() {
        // 至多等待2秒
        float now = Time.time;
        // Example: a close-up that is still playing at 2.0 seconds no longer holds the step, which
        // ends in that frame.
        while (StatusCloseup.IsPlaying && Time.time - now < 2.0f) {
            yield return null;
        }

        state = 2; // end
    }
}
