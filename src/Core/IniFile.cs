/*
 * Parses in one pass, writing key lines into the current section, which each header switches. A
 * repeated header reopens its section, a later duplicate key overwrites the earlier one, and lines
 * with no '=' or starting with '=' are skipped.
 */
using System.Collections.Generic;

public class IniFile
{
    // 读整个ini：段 -> 键 -> 值；;或#开头的行是注释，段前的键归入""段
    public static Dictionary<string, Dictionary<string, string>> ReadWholeIni(string content)
    {
        var ini = new Dictionary<string, Dictionary<string, string>>();
        var sec = new Dictionary<string, string>();
        ini[string.Empty] = sec;
        foreach (string raw in content.Split('\n'))
        {
            // Trim also removes the '\r' of CRLF line ends.
            string line = raw.Trim();
            if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
            if (line[0] == '[' && line.EndsWith("]"))
            {
                string name = line.Substring(1, line.Length - 2).Trim();
                if (!ini.TryGetValue(name, out sec)) ini[name] = sec = new Dictionary<string, string>();
                continue;
            }
            int n = line.IndexOf('=');
            // Only the first '=' splits the line: 'a = b=c' gives key 'a' and value 'b=c'.
            if (n > 0) sec[line.Substring(0, n).Trim()] = line.Substring(n + 1).Trim();
        }
        return ini;
    }
}
