/*
 * Shows the invalid combat text over the source fighter and reports itself as ended at once; a
 * null source, or any other exception, is caught and ignored.
 */
using UnityEngine;
using Logic;
using Logic.LPC;

public class InvalidAction : IAction {
    public InvalidAction() {
    }

    public override string GetName()
    {
        return "invalid";
    }

    static public InvalidAction New()
    {
        return new InvalidAction();
    }

    public override void Play()
    {
        try {
            CombatFontCtr.Show("invalid", source.GetRid());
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
