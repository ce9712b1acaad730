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
        foreach (string line in text.Split('\n'))
        {
            int n = line.IndexOf('=');
            if (n < 0 || line.StartsWith("#"))
            {
                continue;
            }
            string key = line.Substring(0, n).Trim();
            string val = line.Substring(n + 1).Trim();
            if (key == "ver")
            {
                Ver = val;
            }
            else if (key == "force_update")
            {
                ForceUpdate = val == "1";
            }
            else if (key == "aaa")
            {
                AAA = val;
            }
        }
    }
}
