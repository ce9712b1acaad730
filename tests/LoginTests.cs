/*
 * Boots the game through a GameInitCtr object against a local Server, then drives the SDK login,
 * update check, logout and tracking paths frame by frame with PlayerLoop. Each test checks the
 * recorded AndroidJavaObject, Application, Chartboost and TalkingDataGA calls, Debug.logs and game
 * statics. Every server test calls Boot first, which resets the player loop and the static login
 * state so one test cannot leak into the next, and stops the server in a finally block. Successful
 * logins are counted through ME.eventLoginOK into the shared static loginOK, with the handler
 * added before the connect and removed afterwards. Wait turns frames into a polling loop with a
 * limit.
 */
using System;
using System.Threading;
using Logic;
using UnityEngine;
using Xunit;

// The Google Play and Facebook logins of a booted game against the server stand-in
// (accounts in stubs/GameServer/accounts.txt, sign-in accounts in StreamingAssets/*_account.ini).
public class LoginTests
{
    // 等网络：每帧至少 1 ms 真实时间
    static bool Wait(Func<bool> done, int ms = 5000)
    {
        // Callers assert on the RunUntil result, so a timeout fails the test; the condition is
        // tested before the sleep, so a condition that is already true ends the wait without
        // sleeping at all.
        return PlayerLoop.RunUntil(delegate
        {
            if (done())
                return true;
            Thread.Sleep(1);
            return false;
        }, ms);
    }

    static Server Boot()
    {
        // Clears the statics a previous test may have left set: the connection, queued messages,
        // the in-game flag, the user, the client version, the init flag and the recorded login
        // platform.
        PlayerLoop.Reset();
        Communicate.Disconnect();
        MsgM.Update();
        ME.isInGame = false;
        ME.user = null;
        App.ver = string.Empty;
        GameInitCtr.init = false;
        Sdk3rd.RecordLoginPlatform(string.Empty);
        // The server is given the test output folder, AppContext.BaseDirectory, as its base
        // directory.
        Server server = Server.Start(AppContext.BaseDirectory);
        try
        {
            new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
            // Boot counts as done only once GameInitCtr has set its init flag and Sdk3rd.instance
            // exists; one more frame then runs before the test starts acting.
            Assert.True(Wait(() => GameInitCtr.init && Sdk3rd.instance != null));
            PlayerLoop.RunFrame();
        }
        catch
        {
            // The caller's finally only covers code after Boot returns, so a failed boot must stop
            // the server itself before rethrowing.
            server.Stop();
            throw;
        }
        return server;
    }

    /// <summary>
    /// Static so that the static handler OnLoginOK can count raises of ME.eventLoginOK; it is reset
    /// before each login and read by the tests afterwards.
    /// </summary>
    static int loginOK;
    static void OnLoginOK() { loginOK++; }

    static void LoginGoogle(GameObject button)
    {
        loginOK = 0;
        // The handler is added before Connect, so a login that completes during Connect still
        // counts, and it is removed in finally, so a timed-out wait leaves no handler attached for
        // later tests.
        ME.eventLoginOK += OnLoginOK;
        try
        {
            Sdk3rd.instance.Connect(button);
            Assert.True(Wait(() => loginOK > 0));
        }
        finally
        {
            ME.eventLoginOK -= OnLoginOK;
        }
    }

    static string AlartText()
    {
        // Null means no alert is showing, which lets tests wait for an alert to appear and compare
        // its text.
        GameObject ob = GameObject.Find("Alart");
        return ob == null ? null : ob.GetComponent<AlartWnd>().text;
    }

    static BoolDialogWnd Dialog()
    {
        GameObject ob = GameObject.Find("BoolDialog");
        return ob == null ? null : ob.GetComponent<BoolDialogWnd>();
    }

    [Fact]
    public void ConnectLogsInOnTheAaaServerAndTracksTheLogin()
    {
        Server server = Boot();
        try
        {
            GameObject button = new GameObject("login");
            // 版本号按数比较：1.10比1.9新，不提示更新
            App.ver = "1.10.0";
            ServerListM.Ver = "1.9.0";
            LoginGoogle(button);

            // Exactly one event: a login raised twice would show up here as 2.
            Assert.Equal(1, loginOK);
            Assert.True(ME.isInGame);
            // Server 1, account 10001 and role u10001 come from the server's account data, while
            // tester is the SDK-side account name.
            Assert.Equal(1, ME.serverID);
            Assert.Equal("u10001", ME.GetRid());
            Assert.Equal("10001", Communicate.AccountInfo.Query("account", string.Empty));
            Assert.Equal("tester", Sdk3rd.instance.account);
            Assert.Contains("AndroidActivity.login", AndroidJavaObject.calls);
            Assert.Contains("Wellevel.afSendTrackingWithEvent login,", AndroidJavaObject.calls);
            Assert.Equal("evil_en_google", CustomerServiceM.platform3rd);
            // 连接保持期间按钮一直是灰的
            PlayerLoop.RunFrames(200);
            Assert.True(Communicate.IsConnected());
            Assert.True(button.GetComponent<GrayCtr>().gray);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OlderClientUpdateDialogOkOpensTheMarketAndQuits()
    {
        Server server = Boot();
        try
        {
            // A client version older than the server's makes Connect open the update dialog
            // instead of logging in.
            App.ver = "0.9.0";
            Sdk3rd.instance.Connect(null);
            Assert.Equal(L.VER_UPDATE_CLUE2, Dialog().text);
            Dialog().OnOk();
            Assert.Contains("OpenURL market://details?id=" + PhoneTool.GetBundleName(), Application.calls);
            // The quit is delayed: it has not happened after 45 frames but does within 20 more,
            // somewhere between about 0.9 and 1.3 s at 50 frames a second.
            PlayerLoop.RunFrames(45);
            Assert.False(Application.isQuit);
            Assert.True(PlayerLoop.RunUntilQuit(false, 20));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OlderClientCancelUnderForceUpdateQuits()
    {
        Server server = Boot();
        try
        {
            App.ver = "0.9.0";
            // With forced update, Cancel ends in the VER_CANCEL alert and a quit, not in the
            // normal login tried by the next test.
            ServerListM.ForceUpdate = true;
            Sdk3rd.instance.Connect(null);
            Dialog().OnCancel();
            Assert.Equal(L.VER_CANCEL, AlartText());
            // The quit lands between frame 246 and frame 265, roughly five seconds, and by then
            // the connection is closed.
            PlayerLoop.RunFrames(245);
            Assert.False(Application.isQuit);
            Assert.True(PlayerLoop.RunUntilQuit(false, 20));
            Assert.False(Communicate.IsConnected());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void RefusedLoginShowsTheServersReason()
    {
        Server server = Boot();
        try
        {
            // 不强制更新时取消照常登录，服务器因版本过低拒绝
            App.ver = "0.9.0";
            Sdk3rd.instance.Connect(null);
            Dialog().OnCancel();
            Assert.True(Wait(() => AlartText() != null));
            Assert.Equal("客户端版本过低，请更新到 1.0.0", AlartText());
            Assert.True(Wait(() => !Communicate.IsConnected()));
            Assert.False(ME.isInGame);

            // 令牌不对
            App.ver = "1.0.0";
            // The previous alert is destroyed so the next Wait only succeeds on a new one.
            UnityEngine.Object.DestroyImmediate(GameObject.Find("Alart"));
            // A wrong token makes the server refuse the account check; the reason it sends
            // includes the account 10001.
            AndroidActivity.token = "wrong";
            Sdk3rd.instance.Connect(null);
            Assert.True(Wait(() => AlartText() != null));
            Assert.Equal("帐号验证失败：10001", AlartText());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OnLoginResultParsesTheSignInReply()
    {
        // Runs without a server: adding Sdk3rd brings a QC_GOOGLEPLAY component, whose
        // OnLoginResult splits the reply on & and then on the first = only, so a=b stays whole as
        // the token and the bare item bad is dropped.
        PlayerLoop.Reset();
        SdkBase sdk = new GameObject("Sdk3rd").AddComponent<Sdk3rd>().GetComponent<QC_GOOGLEPLAY>();
        sdk.OnLoginResult("uid=7&token=a=b&nick=ann&bad&zone=3");
        Assert.Equal("7", sdk.userId);
        Assert.Equal("a=b", sdk.token);
        Assert.Equal("ann", sdk.account);
        Assert.Equal("3", sdk.loginInfos["zone"]);
        Assert.False(sdk.loginInfos.ContainsKey("bad"));
        Assert.True(sdk.IsLogin());
    }

    [Fact]
    public void OnlineCheckFiresAfter180SecondsOnlyInGame()
    {
        // ActivateAD 是空的：检查跑没跑只看它的参数有没有被求值，这里拿走 ME.user 让求值报错
        Server server = Boot();
        try
        {
            LoginGoogle(null);
            ME.user = null;
            // At 50 frames a second, 170 s pass without an exception, so the check has not yet
            // run.
            PlayerLoop.RunFrames(170 * 50);
            Assert.DoesNotContain(Debug.logs, l => l.Contains("NullReferenceException"));
            // The next 10.5 s cross 180 s and exactly one exception is logged, showing that the
            // check runs once rather than every frame.
            PlayerLoop.RunFrames(10 * 50 + 25);
            Assert.Single(Debug.logs, l => l.Contains("NullReferenceException"));

            LoginGoogle(null);
            ME.user = null;
            ME.isInGame = false;
            // The exception from the first half is cleared; after 181 s with isInGame false, none
            // appears, so the check is skipped outside the game.
            Debug.logs.Clear();
            PlayerLoop.RunFrames(181 * 50);
            Assert.DoesNotContain(Debug.logs, l => l.Contains("NullReferenceException"));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OnLogoutInGameLogsOutOnTheServer()
    {
        Server server = Boot();
        try
        {
            LoginGoogle(null);
            // In the WorldMap scene OnLogout marks a normal disconnect and clears the token; the
            // server then drops the connection and isInGame turns false.
            SceneM.currScene = "WorldMap";
            Sdk3rd.instance.OnLogout(string.Empty);
            Assert.True(ReconnectCtr.normalDisconnect);
            Assert.Equal(string.Empty, Sdk3rd.instance.token);
            Assert.True(Wait(() => !Communicate.IsConnected()));
            Assert.False(ME.isInGame);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OnLogoutOutsideTheGameDisconnectsAfter100Ms()
    {
        Server server = Boot();
        try
        {
            LoginGoogle(null);
            // Cleared first so the last assertion shows that this path leaves the flag unset.
            ReconnectCtr.normalDisconnect = false;
            SceneM.currScene = "Login";
            SceneM.IsLoading = true;
            Sdk3rd.instance.OnLogout(string.Empty);
            // While a scene is loading nothing happens for 20 frames; after loading ends, the
            // connection survives 3 frames and closes within 5 more, 80 to 160 ms at 50 frames a
            // second.
            PlayerLoop.RunFrames(20);
            Assert.True(Communicate.IsConnected());
            SceneM.IsLoading = false;
            PlayerLoop.RunFrames(3);
            Assert.True(Communicate.IsConnected());
            PlayerLoop.RunFrames(5);
            Assert.False(Communicate.IsConnected());
            Assert.False(ReconnectCtr.normalDisconnect);
        }
        finally
        {
            // Boot does not reset these scene statics, so they are restored here for the tests
            // that follow.
            SceneM.IsLoading = false;
            SceneM.currScene = string.Empty;
            server.Stop();
        }
    }

    [Fact]
    public void NoSignInWithinTwoMinutesEndsInTheFailureMessage()
    {
        Server server = Boot();
        try
        {
            // An empty token keeps the sign-in from ever completing, so only the timeout can end
            // this login.
            AndroidActivity.token = string.Empty;
            GameObject button = new GameObject("login");
            Sdk3rd.instance.Connect(button);
            // No failure log after 119 s but one after 121 s puts the timeout between the two;
            // afterwards the connection is down and the button is no longer gray.
            PlayerLoop.RunFrames(119 * 50);
            Assert.DoesNotContain("登录进度：登录evil_en_google帐号失败", Debug.logs);
            PlayerLoop.RunFrames(2 * 50);
            Assert.Contains("登录进度：登录evil_en_google帐号失败", Debug.logs);
            Assert.False(Communicate.IsConnected());
            Assert.False(button.GetComponent<GrayCtr>().gray);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void SchedulerReachesTheTrackingSdks()
    {
        Server server = Boot();
        // The server is stopped at once, since only the tracking calls made during boot are
        // checked.
        server.Stop();
        Assert.Contains("Wellevel.afInit", AndroidJavaObject.calls);
        Assert.Contains("Wellevel.afSendTracking", AndroidJavaObject.calls);
        // Losing and regaining focus adds Stop and Start, and destroying the Scheduler adds
        // Destroy, after the Init and Start from boot.
        PlayerLoop.Focus(false);
        PlayerLoop.Focus(true);
        UnityEngine.Object.DestroyImmediate(GameObject.Find("Scheduler"));
        Assert.Equal(new[] { "Init", "Start", "Stop", "Start", "Destroy" }, Chartboost.calls);
    }

    [Fact]
    public void Sdk3rdStaticsAndSettingsFromConfig3rd()
    {
        PlayerLoop.Reset();
        new GameObject("Sdk3rd").AddComponent<Sdk3rd>();
        SdkBase sdk = Sdk3rd.instance;
        // The platform check ignores case, so the recorded fb matches FB.
        Sdk3rd.RecordLoginPlatform("fb");
        Assert.True(Sdk3rd.CheckLoginPlatform("FB"));
        Assert.False(Sdk3rd.CheckLoginPlatform("evil_en_google"));
        Sdk3rd.OnEvent("level", "5");
        Assert.Contains("AndroidActivity.OnEvent level,5", AndroidJavaObject.calls);
        sdk.OpenForum();
        Assert.Contains("OpenURL http://127.0.0.1:18080/forum", Application.calls);
        Assert.False(sdk.GetComponent<FaceBookSupport>().HasForum());

        ME.serverID = 3;
        Communicate.AccountInfo.Set("account", "10001");
        try
        {
            // detailId always ends in 32 hex digits; the detail setting chooses the prefix: server
            // and account (3_10001_) as first read, server only for 1, and none for 0.
            Assert.Matches("^3_10001_[0-9a-f]{32}$", sdk.detailId);
            sdk.config["detail"] = "1";
            Assert.Matches("^3_[0-9a-f]{32}$", sdk.detailId);
            sdk.config["detail"] = "0";
            Assert.Matches("^[0-9a-f]{32}$", sdk.detailId);
        }
        finally
        {
            // Restores 2 so later tests get the server-and-account form again.
            sdk.config["detail"] = "2";
        }
    }

    [Fact]
    public void FacebookLoginReachesTheAaaServerWithTheSignedExtra()
    {
        // 服务器不认识的 Facebook 用户：签名照给，AAA 拒绝，玩家看到原因
        Server server = Boot();
        try
        {
            // An id the server has no account for, so the sign data is issued but the login is
            // refused.
            FB.account["id"] = "2000002";
            Sdk3rd.instance.GetComponent<FaceBookSupport>().Login();
            // The CmdLoginAAA_1 alert shows first and is then destroyed, so the refusal alert can
            // be told apart from it.
            Assert.True(Wait(() => AlartText() == L.CmdLoginAAA_1));
            UnityEngine.Object.DestroyImmediate(GameObject.Find("Alart"));
            Assert.True(Wait(() => AlartText() != null));
            Assert.Equal("帐号不存在：2000002", AlartText());
            Assert.True(Wait(() => !Communicate.IsConnected()));
            Assert.False(ME.isInGame);
        }
        finally
        {
            server.Stop();
        }

        // A second boot uses the default FB account, which the server accepts.
        server = Boot();
        try
        {
            loginOK = 0;
            ME.eventLoginOK += OnLoginOK;
            FaceBookSupport fb = Sdk3rd.instance.GetComponent<FaceBookSupport>();
            fb.Login();
            Assert.True(Wait(() => loginOK > 0));
            // Removed here on success; the finally removes it again in case the Wait assertion
            // threw first.
            ME.eventLoginOK -= OnLoginOK;

            // 服务器只在 extra 带着本人的 uid、新的签名时间和 FB 的令牌时放行
            Assert.True(fb.IsLogin());
            Assert.Contains("OnStart TD_LOCAL_FB facebook", TalkingDataGA.calls);
            Assert.Equal("fb", Sdk3rd.GetLoginPlatform());
            // The CmdLoginAAA_1 alert raised during login is still showing after the login
            // succeeds.
            Assert.Equal(L.CmdLoginAAA_1, AlartText());
            Assert.Equal("1000001", Communicate.AccountInfo.Query("account", string.Empty));
            Assert.Equal("u1000001", ME.GetRid());
        }
        finally
        {
            ME.eventLoginOK -= OnLoginOK;
            server.Stop();
        }
    }

    [Fact]
    public void UnreachableSignUrlLeavesTheLoginOffAndSendsNothing()
    {
        Server server = Boot();
        // With the server stopped the sign URL cannot be reached; ten frames after the failure log
        // there is still no login, connection, alert or recorded platform.
        server.Stop();
        FaceBookSupport fb = Sdk3rd.instance.GetComponent<FaceBookSupport>();
        fb.Login();
        Assert.True(Wait(() => Debug.logs.Exists(l => l.StartsWith("访问gamebox域失败"))));
        PlayerLoop.RunFrames(10);
        Assert.False(fb.IsLogin());
        Assert.False(Communicate.IsConnected());
        Assert.Null(AlartText());
        Assert.Equal(string.Empty, Sdk3rd.GetLoginPlatform());
    }
}
