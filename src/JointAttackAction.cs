/*
 * Plays a joint-attack step that waits one frame when count is above 2 and otherwise ends without
 * yielding. Play runs it as a coroutine and sets state 2 when it completes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Logic.LPC;

public class JointAttackAction : IAction {

	public string animationName;
	int count;

    public JointAttackAction() {
    }

    public override string GetName() 
    {
	return "joint_attack";
    }

    static public JointAttackAction New(int count)
    {
        JointAttackAction a = new JointAttackAction();
        a.count = count;
        return a;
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
        // Example: New(3) holds the sequence for one frame, while New(2) reaches the end without
        // any yield.
        if (count > 2) {
			yield return null;
		}

        state = 2; // end
    }
}
