/*
 * Reads the game section of setting.ini once, when the class is first used, and splits the login
 * server address held by ServerListM into an ip and a port.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏的设置，来自 StreamingAssets/setting.ini 的 [game] 一节；登录服务器的地址来自服务器列表
/// </summary>
public class GameSetting
{
    static Dictionary<string, string> setting = IniFile.ReadWholeIni(FileUtil2.ReadFile(Application.streamingAssetsPath + "/setting.ini"))["game"];

    public static string ServerlistFilePath = setting["serverlist"];

    public static string BundleName = setting["bundle"];

    public static string GetAAAIp()
    {
        // For "host:8000", the part before the first colon is the ip, and the part after it is
        // parsed as the port 8000.
        return ServerListM.AAA.Split(':')[0];
    }

    public static int GetAAAPort()
    {
        return int.Parse(ServerListM.AAA.Split(':')[1]);
    }
}
