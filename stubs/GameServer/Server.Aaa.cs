// Part of the game-server stand-in: the AAA login over TCP on 127.0.0.1:aaa_port, in the game's own
// wire format (PktAnalyser frames, message names of etc/game/send). It checks the client version
// against serverlist.txt, the account and token against accounts.txt, and for a Facebook login the
// uid and the fresh sign time that /fbsign gave.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Logic.LPC;

public partial class Server
{
    TcpListener aaa;
    Thread aaaThread;
    List<Socket> sessions = new List<Socket>();

    partial void StartAaa()
    {
        string res = Path.Combine(dir, "Assets", "Resources", "etc", "game");
        MsgM.LoadMessageFile("send", File.ReadAllLines(Path.Combine(res, "send.txt")));
        PktAnalyser.LoadCommDescFile("communicate", File.ReadAllText(Path.Combine(res, "communicate.txt")), PktAnalyser.EncapType.ET_MAPPING);
        aaa = new TcpListener(IPAddress.Loopback, int.Parse(settings["aaa_port"]));
        aaa.Start();
        aaaThread = new Thread(AcceptAaa) { IsBackground = true };
        aaaThread.Start();
        Console.WriteLine("server: aaa on 127.0.0.1:{0}", settings["aaa_port"]);
    }

    partial void StopAaa()
    {
        aaa.Stop();
        lock (sessions)
        {
            foreach (Socket s in sessions)
                s.Close();
        }
        aaaThread.Join(2000);
    }

    void AcceptAaa()
    {
        while (true)
        {
            Socket s;
            try { s = aaa.AcceptSocket(); }
            catch (Exception) { return; }
            lock (sessions) sessions.Add(s);
            new Thread(() => Session(s)) { IsBackground = true }.Start();
        }
    }

    void Session(Socket s)
    {
        List<byte> buf = new List<byte>();
        byte[] data = new byte[4096];
        try
        {
            while (true)
            {
                int n = s.Receive(data);
                if (n == 0)
                    break;
                buf.AddRange(new ArraySegment<byte>(data, 0, n));
                string msg;
                LPCValue args;
                bool open = true;
                while (open && PktAnalyser.Unpack(buf, out msg, out args))
                {
                    Console.WriteLine("server: aaa <- {0} {1}", msg, args);
                    if (msg == "CMD_LOGIN_AAA")
                        open = Login(s, args.AsMapping);
                    else if (msg == "CMD_LOGOUT")
                        open = false;
                }
                if (!open)
                    break;
            }
        }
        catch (Exception) { }
        lock (sessions) sessions.Remove(s);
        s.Close();
    }

    // 返回 false 时关闭会话
    bool Login(Socket s, LPCMapping args)
    {
        LPCMapping extra = args["extra"] == null ? null : args["extra"].AsMapping;
        string platform = Str(extra, "3rdplatform");
        string account = Str(args, "account");
        string[] row = FindAccount(platform, account);
        string reason = null;
        Version version;
        if (!Version.TryParse(Str(args, "version"), out version) || version < Version.Parse(ServerVersion()))
            reason = "客户端版本过低，请更新到 " + ServerVersion();
        else if (row == null)
            reason = "帐号不存在：" + account;
        else if (row[2] != Str(extra, "token"))
            reason = "帐号验证失败：" + account;
        else if (platform == "fb" && !FbSigned(account, extra))
            reason = "登录签名已失效：" + account;
        if (reason != null)
        {
            s.Send(PktAnalyser.Pack("MSG_LOGIN_AAA_FAIL", LPCValueFactory.Create(reason)));
            return false;
        }
        s.Send(PktAnalyser.Pack("MSG_LOGIN_AAA_OK", LPCValueFactory.Create(account),
            LPCValueFactory.Create(int.Parse(row[3])), LPCValue.Parse(row[4])));
        return true;
    }

    static string Str(LPCMapping m, string key)
    {
        LPCValue v = m == null ? null : m[key];
        return v == null || v.AsString == null ? string.Empty : v.AsString;
    }

    // Facebook 登录带着 /fbsign 给的时间，须是本人的、10 分钟内的
    static bool FbSigned(string account, LPCMapping extra)
    {
        long time;
        return Str(extra, "uid") == account && long.TryParse(Str(extra, "time"), out time)
            && Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - time) < 600;
    }

    string[] FindAccount(string platform, string account)
    {
        foreach (string line in File.ReadAllLines(Path.Combine(dir, "accounts.txt")))
        {
            string[] row = line.Split('\t');
            if (!line.StartsWith("#") && row.Length >= 5 && row[0] == platform && row[1] == account)
                return row;
        }
        return null;
    }

    string ServerVersion()
    {
        string ver;
        return IniFile.ReadWholeIni(File.ReadAllText(Path.Combine(dir, "serverlist.txt")))[string.Empty].TryGetValue("ver", out ver) ? ver : string.Empty;
    }
}
