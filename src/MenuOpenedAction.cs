/*
 * Forwards its args as the MSG_MENU_OPENED message through MsgM.Execute when played, ignoring any
 * exception, and reports itself as ended at once.
 */
using UnityEngine;
using Logic.LPC;
using Logic;

public class MenuOpenedAction : IAction {
	LPCValue args;

    public MenuOpenedAction() {
    }

    public override string GetName() 
    {
        return "menu_opened";
    }

    static public MenuOpenedAction New(LPCValue args)
    {
        MenuOpenedAction a = new MenuOpenedAction();
        a.args = args;
        return a;
    }

    public override void Play()
    {
		try{
			MsgM.Execute("MSG_MENU_OPENED", args);
		}catch{}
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
