using System.Collections.Generic;

/// <summary>
/// 本地配置，来自 etc/localconfig：每行 key=value，#开头为注释
/// </summary>
public class LocalConfigM
{
    private static Dictionary<string, string> config;

    public static string GetConfigValue(string key)
    {
        if (config == null)
        {
            config = new Dictionary<string, string>();
            foreach (string line in GameUtil.Explode(FileUtil2.ReadResourceFile("etc/localconfig"), "\n"))
            {
                int n = line.IndexOf('=');
                if (n > 0 && !line.StartsWith("#"))
                {
                    config[line.Substring(0, n).Trim()] = line.Substring(n + 1).Trim();
                }
            }
        }
        string val;
        return config.TryGetValue(key, out val) ? val : string.Empty;
    }
}
