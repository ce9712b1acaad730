/*
 * Abstract base for one combat step. Subclasses implement Play, Abort and GetName and set state
 * themselves; state starts at 0, so a new action is neither playing nor ended.
 */
using Logic.LPC;

// 战斗中的一步；state：1 播放中，2 结束
public abstract class IAction
{
    public Property source;
    public Property target;
    protected int state;
    protected string msgCmd;
    protected LPCValue msgArgs;

    public abstract void Play();
    public abstract void Abort();
    public abstract string GetName();

    public virtual bool IsPlaying() { return state == 1; }
    public virtual bool IsEnd() { return state == 2; }

    // 记下引起这一步的消息
    public void SetMsgInfo(string cmd, LPCValue args)
    {
        msgCmd = cmd;
        msgArgs = args;
    }
}
