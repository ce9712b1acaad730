using UnityEngine;

/// <summary>
/// 资源载入器，P 为资源的解析器；RawObject 取未经解析的原始资源
/// </summary>
public class ResourceLoader<T, P> where T : Object
{
    public static T RawObject(string path)
    {
        return Resources.Load(path) as T;
    }
}
