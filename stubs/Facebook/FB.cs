// Stand-in for the Facebook Unity SDK's FB: signs in the account named in StreamingAssets/fb_account.ini (id, name, access_token).
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class FB
{
    public static Dictionary<string, string> account = Application.ReadSettings("fb_account.ini");
    public static Dictionary<string, object> UserFields { get; private set; } = new Dictionary<string, object>();
    public static string AccessToken { get; private set; } = string.Empty;
    public static bool IsLoggedIn { get; private set; }

    // 下一帧登录完成，done(是否成功)；账号没有 id 时失败
    public static void Login(Action<bool> done)
    {
        PlayerLoop.NextFrame(delegate
        {
            string id, name, token;
            account.TryGetValue("id", out id);
            account.TryGetValue("name", out name);
            account.TryGetValue("access_token", out token);
            IsLoggedIn = !string.IsNullOrEmpty(id);
            if (IsLoggedIn)
            {
                AccessToken = token;
                UserFields = new Dictionary<string, object> { { "id", id }, { "name", name } };
            }
            if (done != null)
            {
                done(IsLoggedIn);
            }
        });
    }

    internal static void Reset()
    {
        account = Application.ReadSettings("fb_account.ini");
        UserFields = new Dictionary<string, object>();
        AccessToken = string.Empty;
        IsLoggedIn = false;
    }
}
