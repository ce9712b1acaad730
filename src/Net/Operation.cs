using Logic;
using Logic.LPC;

/// <summary>
/// 发往服务器的操作
/// </summary>
public class Operation
{
    /// <summary>
    /// 把 键,值,键,值... 打成 mapping，值可以是 int、string 或 LPCValue
    /// </summary>
    public static LPCValue PackArgs(params object[] args)
    {
        LPCValue v = LPCValueFactory.CreateMapping();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            v.AsMapping[(string)args[i]] = ToValue(args[i + 1]);
        }
        return v;
    }

    private static LPCValue ToValue(object o)
    {
        if (o is int)
        {
            return LPCValueFactory.Create((int)o);
        }
        if (o is LPCValue)
        {
            return (LPCValue)o;
        }
        return LPCValueFactory.Create(o == null ? string.Empty : o.ToString());
    }

    public class CmdLoginAAA
    {
        /// <summary>
        /// 连接登录服务器并发送登录请求，结果由 MsgCB 登记的处理函数接收
        /// </summary>
        public static void Go(string account, string password, string ip, int port, string version, LPCValue extra)
        {
            Communicate.AAAConnector.Connect(ip, port);
            Communicate.AAAConnector.Send("CMD_LOGIN_AAA", LPCValueFactory.Create(account), LPCValueFactory.Create(password),
                LPCValueFactory.Create(version), extra);
        }
    }

    public class CmdLogout
    {
        public static void Go()
        {
            Communicate.AAAConnector.Send("CMD_LOGOUT");
        }
    }
}
