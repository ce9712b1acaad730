/*
 * Shows notify_msg through App.alart when played, and reports the action as not playing and
 * already ended from the start.
 */
using UnityEngine;
using Logic;
using Logic.LPC;

public class DialogOkAction : IAction {
    public string notify_msg = string.Empty;

    public DialogOkAction() {
    }

    public override string GetName() 
    {
        return "dialog_ok";
    }

    static public DialogOkAction New(string msg)
    {
        DialogOkAction a = new DialogOkAction();
        a.notify_msg = msg;
        return a;
    }

    public override void Play()
    {
        App.alart.Show(notify_msg);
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
