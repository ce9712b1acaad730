/// <summary>
/// Logging interface: a per-file trace switch, plain output and formatted trace.
/// </summary>
public abstract class Log
{
    public abstract void EnableTrace(string file, bool enable);
    public abstract void To(string file, string msg);
    public abstract void Trace(string file, string format, params object[] args);
}
