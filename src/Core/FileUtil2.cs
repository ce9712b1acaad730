/*
 * Readers for disk files and Resources text assets. Callers can tell missing input only by an
 * empty result, so an empty file reads the same as no file.
 */
using System.IO;
using UnityEngine;

public class FileUtil2
{
    // 读整个文件，文件不存在返回空串（App.ver把空串当作未读到）
    public static string ReadFile(string path)
    {
        return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
    }

    // 读Resources下的文本资源"<path>.txt"，没有返回空串
    public static string ReadResourceFile(string path)
    {
        TextAsset ta = Resources.Load(path) as TextAsset;
        return ta == null ? string.Empty : ta.text;
    }
}
