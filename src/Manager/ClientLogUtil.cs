/*
 * Writes the number of the startup step reached to the Unity console.
 */
using UnityEngine;

/// <summary>
/// 客户端启动日志：记录启动进行到的步骤（101 ~ 105）
/// </summary>
public class ClientLogUtil
{
    public static void Log(int step)
    {
        Debug.Log("客户端启动步骤：" + step);
    }
}
