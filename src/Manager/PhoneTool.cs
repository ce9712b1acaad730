/*
 * Logs device information and login progress to the Unity console. It starts and ends TalkingData
 * analytics sessions, and returns the bundle name from GameSetting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 手机平台相关：设备信息，登录进度提示，TalkingData 的会话，包名
/// </summary>
public class PhoneTool
{
    public static void OnDevice()
    {
        // Reports the OS version string and the processor count taken from System.Environment.
        Debug.Log(string.Format("设备：{0}，{1} 核", Environment.OSVersion, Environment.ProcessorCount));
    }

    public static void OnLogin(string msg)
    {
        Debug.Log("登录进度：" + msg);
    }

    /// <summary>
    /// 用当前平台的 td_key / td_channel 开始 TalkingData 的会话
    /// </summary>
    public static void OnTDStart()
    {
        // No session starts when the third-party SDK instance is absent, or when its config lacks
        // td_key or td_channel.
        Dictionary<string, string> config = Sdk3rd.instance == null ? null : Sdk3rd.instance.config;
        if (config != null && config.ContainsKey("td_key") && config.ContainsKey("td_channel"))
        {
            TalkingDataGA.OnStart(config["td_key"], config["td_channel"]);
        }
    }

    public static void OnTDEnd()
    {
        TalkingDataGA.OnEnd();
    }

    public static string GetBundleName()
    {
        return GameSetting.BundleName;
    }
}
