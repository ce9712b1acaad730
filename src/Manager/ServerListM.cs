/*
 * Parses the server list text and updates the latest version, the force-update flag and the login
 * server address.
 */
using System.Collections.Generic;

/// <summary>
/// 服务器列表：每行 key=value，# 开头的行是注释
/// ver=最新的客户端版本，force_update=1 时旧版本必须更新，aaa=登录服务器的 ip:port
/// </summary>
public class ServerListM
{
    public static string Ver = string.Empty;
    public static bool ForceUpdate = false;
    public static string AAA = string.Empty;

    public static void Set(string text)
    {
        Dictionary<string, string> list = IniFile.ReadWholeIni(text)[string.Empty];
        string val;
        // Keys missing from the text keep their previous values, so a partial list updates only
        // the keys it names.
        if (list.TryGetValue("ver", out val))
        {
            Ver = val;
        }
        if (list.TryGetValue("force_update", out val))
        {
            // Only the exact text "1" turns forced update on; any other value, such as "true",
            // turns it off.
            ForceUpdate = val == "1";
        }
        if (list.TryGetValue("aaa", out val))
        {
            AAA = val;
        }
    }
}
