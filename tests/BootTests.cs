/*
 * Drives the game's boot and shutdown through a simulated player loop. Each test resets engine and
 * game statics, builds GameObjects, steps frames with PlayerLoop, and then checks the captured
 * Debug.logs, TalkingDataGA.calls and GUI draw records. The boot tests wait on real network
 * progress by sleeping a millisecond per frame. The Scheduler and ResourceCtr tests count frames
 * instead. Their frame counts assume 50 frames per simulated second (0.02 s per frame at time
 * scale 1): one second is 50 frames, and 245 frames is 4.9 s.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// The boot from GameInitCtr to init (against the server stand-in), its error path, the quit
// dialog, the Scheduler, resource loading by priority, and DrawLine.
public class BootTests
{
    // 等网络：每帧至少 1 ms 真实时间
    static bool Wait(Func<bool> done, int frames)
    {
        // Returns whether done turned true within the given number of frames. Simulated frames run
        // much faster than wall time, so the 1 ms sleep gives socket and HTTP work real time to
        // finish; 5000 frames allow at least about 5 s.
        return PlayerLoop.RunUntil(delegate
        {
            Thread.Sleep(1);
            return done();
        }, frames);
    }

    // 新的世界；游戏自己的静态状态（上一个测试可能已退出过游戏）回到启动前
    static void Fresh()
    {
        PlayerLoop.Reset();
        // GameInitCtr.init and App.ver are static, so a value left by an earlier boot would
        // otherwise satisfy the next test's wait immediately.
        GameInitCtr.init = false;
        App.ver = string.Empty;
        // allowQuit is a private static and can only be reset by reflection. If the field is
        // renamed, GetField returns null and SetValue throws NullReferenceException, which fails
        // every test that calls Fresh.
        typeof(App).GetField("allowQuit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    static void Start()
    {
        Fresh();
        // Adding the component is the only trigger; everything after it runs from frames.
        new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
    }

    [Fact]
    public void BootReachesInitAgainstTheServer()
    {
        // The server is started before the boot and stopped in finally, so a timed-out wait does
        // not leave the port held for later tests.
        Server server = Server.Start(AppContext.BaseDirectory);
        try
        {
            Start();
            Assert.True(Wait(() => GameInitCtr.init, 5000));
            // One more frame after init turns true, still with the server up, before the state is
            // checked.
            PlayerLoop.RunFrame();
        }
        finally
        {
            server.Stop();
        }
        Assert.True(App.IsInit);
        Assert.True(App.dynamicFont);
        Assert.Same((Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>(), App.uiFont);
        Assert.Same(App.uiFont.dynamicFont, App.font);
        Assert.NotNull(App.artFont);
        // The managers are looked up by GameObject name, so renaming any of these objects breaks
        // the boot check.
        foreach (string name in new string[] { "Scheduler", "Pool", "Sdk3rd", "ADSupport", "ResourcePreload", "App" })
        {
            Assert.NotNull(GameObject.Find(name));
        }
        Assert.Same(GameObject.Find("Pool").GetComponent<Pool>(), Pool.instance);
        Assert.Equal(14, SceneM.scenes.Count);
        Assert.IsType<LoginScene>(SceneM.scenes["Login"]);
        // The version, force-update flag and AAA address and port are whatever the local server
        // returns.
        Assert.Equal("1.0.0", App.ver);
        Assert.Equal(App.ver, ServerListM.Ver);
        Assert.False(ServerListM.ForceUpdate);
        Assert.Equal("127.0.0.1", GameSetting.GetAAAIp());
        Assert.Equal(18081, GameSetting.GetAAAPort());
        // last starts at -1 and each index must be strictly greater, so a missing step (IndexOf
        // -1) fails, and so do steps logged out of order.
        int last = -1;
        for (int step = 101; step <= 105; step++)
        {
            int i = Debug.logs.IndexOf("客户端启动步骤：" + step);
            Assert.True(i > last);
            last = i;
        }
        Assert.Contains("OnStart TD_LOCAL_GOOGLE google_play", TalkingDataGA.calls);

        // Print flushes the Scheduler's collected lines into Debug.logs, which is where the
        // completion line is looked for.
        Scheduler.Print();
        Assert.Contains("游戏初始化全部完成", Debug.logs);
    }

    [Fact]
    public void ServerListErrorShowsTheAlertAndQuitsAfterFiveSeconds()
    {
        string url = GameSetting.ServerlistFilePath;
        // Nothing listens on port 1 of the loopback, so the request fails fast. The static path is
        // restored in finally because other tests read it.
        GameSetting.ServerlistFilePath = "http://127.0.0.1:1/serverlist";
        try
        {
            Start();
            Assert.True(Wait(() => Debug.logs.Contains("[Alart] " + L.GameInitCtr_2), 5000));
            // failedAt records the simulated time of the alert; the quit delay is measured from
            // it.
            float failedAt = Time.time;
            Assert.Contains("登录进度：" + L.GameInitCtr_1, Debug.logs);
            Assert.NotNull(GameObject.Find("Alart"));

            // 245 frames are 4.9 s, just short of the five-second delay, so the game must not have
            // quit yet.
            PlayerLoop.RunFrames(245);
            Assert.False(Application.isQuit);
            Assert.True(PlayerLoop.RunUntilQuit(false, 10));
            // The quit has to land within 10 frames of that point, which puts it between 4.99 s
            // and 5.1 s after the alert.
            Assert.InRange(Time.time - failedAt, 4.99f, 5.1f);
            Assert.Contains("OnEnd", TalkingDataGA.calls);
            Assert.False(GameInitCtr.init);
            Assert.Null(GameObject.Find("App"));
        }
        finally
        {
            GameSetting.ServerlistFilePath = url;
        }
    }

    [Fact]
    public void QuitNotFromExitIsCancelledAndConfirmedThroughTheDialog()
    {
        Fresh();
        // App is built directly, with no boot; Sdk3rd is on the same object, and App logs the
        // device line as soon as it is added.
        GameObject go = new GameObject("App");
        go.AddComponent<Sdk3rd>();
        go.AddComponent<App>();
        Assert.Contains(Debug.logs, l => l.StartsWith("设备："));
        PlayerLoop.RunFrame();
        // Remove returns false without error when the Facebook start call is absent, so the
        // comparison holds either way.
        TalkingDataGA.calls.Remove("OnStart TD_LOCAL_FB facebook");
        Assert.Equal(new List<string> { "OnStart TD_LOCAL_GOOGLE google_play" }, TalkingDataGA.calls);
        // Losing focus logs OnEnd and regaining it logs a fresh OnStart, which gives three calls.
        PlayerLoop.Focus(false);
        PlayerLoop.Focus(true);
        Assert.Equal(new List<string> { "OnStart TD_LOCAL_GOOGLE google_play", "OnEnd", "OnStart TD_LOCAL_GOOGLE google_play" }, TalkingDataGA.calls);

        // A quit that does not come through the game's own exit path is cancelled and replaced by
        // the confirm dialog.
        Application.Quit();
        PlayerLoop.RunFrame();
        Assert.False(Application.isQuit);
        BoolDialogWnd dialog = GameObject.Find("BoolDialog").GetComponent<BoolDialogWnd>();
        Assert.Equal(L.App_1, dialog.text);

        dialog.OnOk();
        Assert.True(PlayerLoop.RunUntilQuit(false, 1));
        Assert.Null(GameObject.Find("BoolDialog"));
        // GetRange skips the three calls checked above and expects exactly three OnEnd calls from
        // the confirmed quit.
        Assert.Equal(new List<string> { "OnEnd", "OnEnd", "OnEnd" }, TalkingDataGA.calls.GetRange(3, TalkingDataGA.calls.Count - 3));
    }

    [Fact]
    public void SchedulerRunsTwentyTimesWhileAcAndReturnsToOneOnce()
    {
        PlayerLoop.Reset();
        Scheduler s = new GameObject("Scheduler").AddComponent<Scheduler>();
        PlayerLoop.RunFrame();
        // After ac is set, two frames pass before checking; by then deltaTime 0.4 is the 0.02 s
        // step times the 20x scale.
        s.ac = true;
        PlayerLoop.RunFrame();
        PlayerLoop.RunFrame();
        Assert.Equal(20f, Time.timeScale);
        Assert.Equal(0.4f, Time.deltaTime, 4);

        s.ac = false;
        PlayerLoop.RunFrame();
        Assert.Equal(1f, Time.timeScale);
        // The scale is set back to 20 by hand, and the Scheduler must leave it alone: it writes 1
        // only once, when ac turns off.
        Time.timeScale = 20f;
        PlayerLoop.RunFrames(2);
        Assert.Equal(20f, Time.timeScale);
    }

    [Fact]
    public void SchedulerCallLogsTheExceptionAndPrintShowsLinesAddedSinceTheLastPrint()
    {
        PlayerLoop.Reset();
        // The exception is logged rather than rethrown; otherwise this test would stop here.
        Scheduler.Call(delegate { throw new InvalidOperationException("炸了"); });
        Assert.Contains(Debug.logs, l => l.Contains("炸了"));

        Scheduler.Print();
        // The first Print flushes the earlier lines and the clear drops them, so only the lines
        // added next are compared.
        Debug.logs.Clear();
        Scheduler.Add("第{0}步：{1}", 1, "字体");
        Scheduler.Add("完成");
        Scheduler.Print();
        Scheduler.Print();
        // Each Print wraps the lines added since the last Print in start and end markers. The
        // second Print has nothing new and gives an empty pair.
        Assert.Equal(new List<string> { "===============start", "第1步：字体", "完成", "===============end", "===============start", "===============end" }, Debug.logs);
    }

    [Fact]
    public void ResourcePreloadQueuesItsPathsAfterOneSecond()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("ResourcePreload");
        go.AddComponent<Scheduler>();
        // The empty path is skipped silently; only the missing prefab logs.
        go.AddComponent<ResourcePreload>().resources = new string[] { "", "no/such/prefab" };
        // 49 frames are 0.98 s, still inside the one-second delay; five more frames pass it.
        PlayerLoop.RunFrames(49);
        Assert.DoesNotContain(Debug.logs, l => l.StartsWith("没有这个资源："));
        PlayerLoop.RunFrames(5);
        Assert.Equal(new List<string> { "没有这个资源：no/such/prefab" }, Debug.logs.FindAll(l => l.StartsWith("没有这个资源：")));
    }

    [Fact]
    public void ResourceCtrLoadsOnePerFrameHigherPriorityFirstAndFailsMissingOnes()
    {
        PlayerLoop.Reset();
        new GameObject("Scheduler").AddComponent<Scheduler>();
        List<string> got = new List<string>();
        ResourceCtr.DownLoad("font/artfont", ob => got.Add("low " + ob.name), priority: ResourceCtr.PRIORITY.LOW);
        ResourceCtr.DownLoad("font/font_dynamic", ob => got.Add("normal " + ob.name));
        // The arguments are path, success callback, optional fail callback, priority and an
        // optional trailing int.
        ResourceCtr.DownLoad("etc/GameConfig", ob => got.Add("high " + (ob as GameObject).name), ob => got.Add("fail"), ResourceCtr.PRIORITY.HIGHT);
        // A missing resource with a fail callback passes null to it.
        ResourceCtr.DownLoad("no/such", ob => got.Add("high"), ob => got.Add("fail " + (ob == null)), ResourceCtr.PRIORITY.HIGHT);
        // With no fail callback, a missing resource only logs.
        ResourceCtr.DownLoad("no/such/either", ob => got.Add("normal"), ResourceCtr.PRIORITY.NORMAL, 0);
        PlayerLoop.RunFrame();
        // One load is served per frame, and the first goes to the earliest HIGHT request.
        Assert.Equal(new List<string> { "high GameConfig" }, got);
        PlayerLoop.RunFrames(5);
        // The order is HIGHT, then NORMAL, then LOW, with the missing HIGHT request failing in its
        // turn; five frames cover the rest.
        Assert.Equal(new List<string> { "high GameConfig", "fail True", "normal font_dynamic", "low artfont" }, got);
        Assert.Contains("没有这个资源：no/such/either", Debug.logs);
    }

    [Fact]
    public void ResourceCtrGivesUpAfterTheTimeout()
    {
        PlayerLoop.Reset();
        new GameObject("Scheduler").AddComponent<Scheduler>();
        int loaded = 0;
        bool late = false;
        // Sixty HIGHT loads keep the one-per-frame queue busy for 60 frames, 1.2 s, longer than
        // the LOW request's 1 passed below.
        for (int i = 0; i < 60; i++)
        {
            ResourceCtr.DownLoad("font/artfont", ob => loaded++, ResourceCtr.PRIORITY.HIGHT);
        }
        ResourceCtr.DownLoad("font/font_dynamic", ob => late = true, ResourceCtr.PRIORITY.LOW, 1);
        PlayerLoop.RunFrames(49);
        // At 0.98 s the LOW request has not timed out yet.
        Assert.DoesNotContain("资源加载超时：font/font_dynamic", Debug.logs);
        PlayerLoop.RunFrames(20);
        Assert.Equal(60, loaded);
        // After it times out, its callback is never called, even though the queue later drains.
        Assert.False(late);
        Assert.Contains("资源加载超时：font/font_dynamic", Debug.logs);
    }

    [Fact]
    public void DrawLineScalesAndRotatesOneQuadAboutTheFirstPointAndRestores()
    {
        PlayerLoop.Reset();
        Color red = new Color(1, 0, 0, 1);
        Drawing.DrawLine(new Vector2(0, 10), new Vector2(10, 0), red, 3f);
        // The Rect overload draws from (x, y) to (x + width, y + height), here (0,0) to (10,10).
        Drawing.DrawLine(new Rect(0, 0, 10, 10));
        Assert.Equal(2, GUI.drawn.Count);
        // GUI.matrix and GUI.color are put back after each draw: g is 1 again although red has g
        // 0.
        Assert.Equal(Matrix4x4.identity.ToString(), GUI.matrix.ToString());
        Assert.Equal(1f, GUI.color.g);

        var up = GUI.drawn[0];
        // Each line is one 1x1 textured quad at the first point; only its matrix stretches and
        // turns it.
        Assert.Equal(new Rect(0, 10, 1, 1), up.rect);
        Assert.Equal(red.g, up.color.g);
        Assert.Same(Drawing.lineTex, up.texture);
        // At the quad's mid-height (10.5), a unit step in x maps to (10, -10), the vector from
        // (0,10) to (10,0), so the quad is scaled by the line length about the first point.
        Vector3 along = up.matrix.MultiplyPoint(new Vector3(1, 10.5f, 0)) - up.matrix.MultiplyPoint(new Vector3(0, 10.5f, 0));
        Assert.Equal(10f, along.x, 3);
        Assert.Equal(-10f, along.y, 3);
        // A unit step in y maps to length 3, the width passed in.
        Vector3 across = up.matrix.MultiplyPoint(new Vector3(0, 11, 0)) - up.matrix.MultiplyPoint(new Vector3(0, 10, 0));
        Assert.Equal(3f, across.magnitude, 3);

        var down = GUI.drawn[1];
        // The second line runs to (10,10); r and g both 1 shows the Rect overload draws in white.
        along = down.matrix.MultiplyPoint(new Vector3(1, 0.5f, 0)) - down.matrix.MultiplyPoint(new Vector3(0, 0.5f, 0));
        Assert.Equal(10f, along.x, 3);
        Assert.Equal(10f, along.y, 3);
        Assert.Equal(1f, down.color.r);
        Assert.Equal(1f, down.color.g);
    }
}
