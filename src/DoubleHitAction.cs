/*
 * Shows the combo counter from an args mapping of count, point and is_end, and reports itself as
 * ended at once.
 */
using UnityEngine;
using Logic.LPC;

public class DoubleHitAction : IAction {
    public LPCValue args;
    public bool enable = true;
    public DoubleHitAction() {
    }

    public override string GetName() 
    {
	return "double_hit";
    }

    static public DoubleHitAction New(LPCValue args)
    {
        DoubleHitAction a = new DoubleHitAction();
        a.args = args;
        return a;
    }

    public override void Play()
    {
		try{
			// A disabled action, or a count below 3, shows nothing. The point total is shown only
			// on the entry with is_end 1; otherwise -1 is passed. Any exception in the block is
			// caught and ignored.
			if (!enable) {
				return;
			}
			var mp = args.AsMapping;
			int count = mp["count"].AsInt;
			int point = mp["point"].AsInt;
			int isEnd = mp["is_end"].AsInt;
			if (count < 3) {
				return;
			}
			if (isEnd == 1) {
				ComboUI.Show(count, point);
			}
			else {
				ComboUI.Show(count, -1);
			}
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
