/*
 * Passes a command and its args to the base class through SetMsgInfo. Play does nothing, the
 * action reports itself as ended at once, and its name is execute_ followed by the command.
 */
using UnityEngine;
using Logic.LPC;
using Logic;

public class ExecuteAction : IAction {
	string cmd;
    public ExecuteAction() {
    }

    public override string GetName() {
        return "execute_" + cmd;
    }

    static public ExecuteAction New(string cmd, LPCValue args) {
        ExecuteAction a = new ExecuteAction();
        a.cmd = cmd;
        a.SetMsgInfo(cmd, args);
        return a;
    }

    public override void Play() {
    }

    public override void Abort() {
    }

    public override bool IsPlaying() {
        return false;
    }

    public override bool IsEnd() {
        return true;
    }
}
