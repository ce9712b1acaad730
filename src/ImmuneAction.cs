/*
 * Shows the immune combat text over the source fighter rather than the target, and reports itself
 * as ended at once; any exception from the call is ignored.
 */
using UnityEngine;
using Logic;
using Logic.LPC;

public class ImmuneAction : IAction {
    public ImmuneAction() {
    }

    public override string GetName() 
    {
	return "immune";
    }

    static public ImmuneAction New()
    {
        return new ImmuneAction();
    }

    public override void Play()
    {
        try {
            CombatFontCtr.Show("immune", source.GetRid());
        }
        catch { }
    }

    public override void Abort()
    {
    }

    public override bool IsPlaying() {
        return false;
    }

    public override bool IsEnd() {
        return true;
    }
}
