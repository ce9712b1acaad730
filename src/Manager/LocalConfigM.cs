/*
 * Parses etc/localconfig on the first lookup and caches its key-value pairs; an unknown key
 * returns an empty string.
 */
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
            // Only the unnamed section of the parsed file is kept.
            config = IniFile.ReadWholeIni(FileUtil2.ReadResourceFile("etc/localconfig"))[string.Empty];
        }
        string val;
        return config.TryGetValue(key, out val) ? val : string.Empty;
    }
}
