using UnityEngine;

/// <summary>
/// 内建资源管理器：游戏包里自带的资源（Resources 目录）
/// </summary>
public class BuiltinResourceM
{
    public static void Init()
    {
        Debug.Log("内建资源管理器初始化");
    }
}
