/*
 * Facebook login variant of SdkBase. Init adds a FaceBookApi component and marks itself ready.
 * Login starts a coroutine that waits each frame until FaceBookApi has user info and FB reports a
 * login. It then fetches a sign URL from local config, and the first two lines of the reply become
 * login_time and token. Finally it records the platform as fb and sends the account login request,
 * whose extra data carries uid, time and the access token.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Client;

public class FaceBookSupport : SdkBase
{
    void Awake()
    {
        Init();
    }

    public override string Platform()
    {
        return "fb";
    }

    public override void Init()
    {
        base.Init();
        gameObject.AddComponent<FaceBookApi>();
        bInit = true;
    }

    public void FaceBookLogin()
    {
        // Stopping all coroutines first means a repeated login request replaces a pending one
        // instead of running two polling loops.
        StopAllCoroutines();
        StartCoroutine(_FaceBookLogin());
    }

    private string login_time;
    private IEnumerator _FaceBookLogin()
    {
        userId = string.Empty;
        FaceBookApi fb = GetComponent<FaceBookApi>();

        FaceBookApi.Login();

        // Polls once per frame; user info must be non-empty and FB.IsLoggedIn must be true before
        // the sign request is made.
        while (true)
        {
            yield return null;

            if (fb.userInfo.Count == 0)
            {
                continue;
            }

            if (FB.IsLoggedIn)
            {
                userId = (string)fb.userInfo["id"];

                WWW wwwSign = new WWW(LocalConfigM.GetConfigValue("FBSignURL"));
                yield return wwwSign;

                // On a request error the coroutine ends without sending any login.
                if (!string.IsNullOrEmpty(wwwSign.error))
                {
                    Debug.LogWarning("访问gamebox域失败：" + wwwSign.error);
                    yield break;
                }

                // The reply must have at least two lines; for example "T\nK" gives login_time T
                // and token K.
                string[] arr = GameUtil.Explode(wwwSign.text, "\n");
                login_time = arr[0];
                token = arr[1];

                Sdk3rd.RecordLoginPlatform("fb");
                App.alart.Show(L.CmdLoginAAA_1);
                string ip = GameSetting.GetAAAIp();
                int port = GameSetting.GetAAAPort();
                Operation.CmdLoginAAA.Go(GetSendAccount(), string.Empty, ip, port, App.debug ? string.Empty : App.ver, GetExtra());

                yield break;
            }
        }
    }
    public override void Login()
    {
        FaceBookLogin();
    }
    public override void Relogin()
    {
        Login();
    }

    public override bool IsLogin()
    {
        // All four must hold, so a Facebook login without a completed sign request still counts as
        // not logged in.
        return (FaceBookApi.instance.userInfo.Count != 0) && FB.IsLoggedIn && !string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(login_time);
    }

    public override string GetSendAccount()
    {
        return (string)FaceBookApi.instance.userInfo["id"];
    }

    protected override LPCValue GetExtra()
    {
        LPCValue v = base.GetExtra();
        v.AsMapping["uid"]  = LPCValueFactory.Create(GetSendAccount());
        v.AsMapping["time"] = LPCValueFactory.Create(login_time);
        v.AsMapping["token"] = LPCValueFactory.Create(FB.AccessToken);
        return v;
    }
}
