using System;
using System.Collections.Generic;
using Logic.LPC;

/// <summary>
/// 消息管理器：消息名与消息号的对照（etc/game/send），消息处理函数的登记与执行
/// </summary>
public class MsgM
{
    public delegate void MsgHandler(string cmd, LPCValue args);

    public static bool debug;

    private static Dictionary<string, int> msgIds = new Dictionary<string, int>();
    private static Dictionary<int, string> msgNames = new Dictionary<int, string>();
    private static Dictionary<string, List<MsgHandler>> handlers = new Dictionary<string, List<MsgHandler>>();
    private static Queue<KeyValuePair<string, LPCValue>> arrived = new Queue<KeyValuePair<string, LPCValue>>();

    /// <summary>
    /// 每行一条消息：消息名 消息号，#开头为注释
    /// </summary>
    public static void LoadMessageFile(string name, string[] lines)
    {
        foreach (string line in lines)
        {
            // Splits on runs of spaces or tabs; extra columns are ignored.
            string[] arr = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length < 2 || arr[0].StartsWith("#"))
            {
                continue;
            }
            // A non-numeric id throws FormatException. A repeated name or id overwrites the
            // earlier entry.
            int id = int.Parse(arr[1]);
            msgIds[arr[0]] = id;
            msgNames[id] = arr[0];
        }
    }

    public static int GetMsgId(string msg)
    {
        // Throws KeyNotFoundException for an unknown name.
        return msgIds[msg];
    }

    public static string GetMsgName(int id)
    {
        string name;
        return msgNames.TryGetValue(id, out name) ? name : null;
    }

    public static void RegisterHandler(string msg, MsgHandler handler)
    {
        if (!handlers.ContainsKey(msg))
        {
            handlers[msg] = new List<MsgHandler>();
        }
        // No duplicate check: registering the same handler twice runs it twice.
        handlers[msg].Add(handler);
    }

    /// <summary>
    /// 执行登记在该消息上的所有处理函数
    /// </summary>
    public static void Execute(string msg, LPCValue args)
    {
        if (debug)
        {
            App.log.Trace("MsgM.cs", "执行消息 {0} {1}", msg, args);
        }
        List<MsgHandler> list;
        if (!handlers.TryGetValue(msg, out list))
        {
            return;
        }
        // Iterates a copy so that a handler may register handlers during dispatch.
        foreach (MsgHandler h in list.ToArray())
        {
            h(msg, args);
        }
    }

    /// <summary>
    /// 连接收到的消息先排队，由 Update 执行
    /// </summary>
    public static void Receive(string msg, LPCValue args)
    {
        // Deferred so that handlers run from Update, never inside a Connector's receive loop.
        arrived.Enqueue(new KeyValuePair<string, LPCValue>(msg, args));
    }

    public static void Update()
    {
        // Messages queued by handlers while this loop runs are executed in the same pass.
        while (arrived.Count > 0)
        {
            KeyValuePair<string, LPCValue> m = arrived.Dequeue();
            Execute(m.Key, m.Value);
        }
    }
}
