// Stand-in for the game's Android activity (UnityPlayer.currentActivity): platform sign-in for the account in StreamingAssets/android_account.ini.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidActivity
{
    public static string uid, token, nick;

    static AndroidActivity()
    {
        Load();
    }

    internal static void Load()
    {
        Dictionary<string, string> a = Application.ReadSettings("android_account.ini");
        a.TryGetValue("uid", out uid);
        a.TryGetValue("token", out token);
        a.TryGetValue("nick", out nick);
    }

    // 如 Java 的 UnitySendMessage：下一帧把结果发给挂着 SDK 组件（派生自 SdkBase）的物体
    public void login()
    {
        string r = string.Format("uid={0}&token={1}&nick={2}", uid, token, nick);
        PlayerLoop.NextFrame(delegate
        {
            foreach (GameObject go in PlayerLoop.objects)
            {
                foreach (Component c in go.components)
                {
                    for (Type t = c.GetType(); t != null; t = t.BaseType)
                    {
                        if (t.Name == "SdkBase")
                        {
                            go.SendMessage("OnLoginResult", r);
                            return;
                        }
                    }
                }
            }
            Debug.LogError("UnitySendMessage: no object with an SDK component for OnLoginResult");
        });
    }

    public void OnEvent(string type, string value)
    {
    }
}
