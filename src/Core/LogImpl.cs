/*
 * Trace goes through To, so both write to the Unity console with the same '[file] ' prefix.
 */
using System.Collections.Generic;
using UnityEngine;

// 日志：To总是输出；Trace按文件开关，默认打开，EnableTrace(file, false)关掉
public class LogImpl : Log
{
    private Dictionary<string, bool> trace = new Dictionary<string, bool>();

    public LogImpl() { }

    // 恢复默认开关：所有文件都输出Trace
    public void Init() { trace.Clear(); }

    /// <summary>
    /// Overrides any earlier setting for the file.
    /// </summary>
    public override void EnableTrace(string file, bool enable) { trace[file] = enable; }

    public override void To(string file, string msg) { Debug.Log("[" + file + "] " + msg); }

    public override void Trace(string file, string format, params object[] args)
    {
        bool on;
        if (trace.TryGetValue(file, out on) && !on) return;
        // Without arguments the format is printed raw, so Trace(f, "{x}") prints {x} instead of
        // throwing a FormatException.
        To(file, args.Length == 0 ? format : string.Format(format, args));
    }
}
