/*
 * Boots the game against the local Server until the store's first inventory query has logged
 * success, then makes OpenIAB purchases and follows each one through Debug.logs: the receipt post
 * to the server, its reply, the consume and the purchase tracking call. Boot, RestartSdk and Pay
 * treat Debug.logs as the shared record of what happened, and Logged and Count search it by
 * substring, so RestartSdk clears it before recreating the SDK. Pay waits for either the result
 * line or the error line. The last tests cover SDKQQ: the gem shop placement, the web page calls
 * and the login check over the server.
 */
using System;
using System.Linq;
using Logic;
using OnePF;
using UnityEngine;
using Xunit;

// The Google Play purchase of a booted game against the server stand-in's receipt check, and
// the QQ web build's SDKQQ calls.
public class PurchaseTests
{
    /// <summary>
    /// Unlike the login tests' boot, this one leaves ME.user and the login platform alone and waits
    /// at most 2000 frames for both init and the first successful inventory query.
    /// </summary>
    static Server Boot()
    {
        PlayerLoop.Reset();
        Communicate.Disconnect();
        MsgM.Update();
        ME.isInGame = false;
        App.ver = string.Empty;
        GameInitCtr.init = false;
        Server server = Server.Start(AppContext.BaseDirectory);
        try
        {
            new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
            Assert.True(PlayerLoop.RunUntil(() => GameInitCtr.init && Logged("queryInventorySucceededEvent"), 2000));
        }
        catch
        {
            server.Stop();
            throw;
        }
        return server;
    }

    // 下次启动：SDK 物体重新建立，QC_GOOGLEPLAY.Start 再查一次库存
    static void RestartSdk()
    {
        UnityEngine.Object.DestroyImmediate(Sdk3rd.instance.gameObject);
        // Logs are cleared between destroying and recreating the SDK, so the 50-frame wait and
        // later Logged and Count calls only see what the restart did.
        Debug.logs.Clear();
        new GameObject("Sdk3rd").AddComponent<Sdk3rd>();
        Assert.True(PlayerLoop.RunUntil(() => Logged("queryInventorySucceededEvent"), 50));
    }

    static bool Logged(string text)
    {
        return Debug.logs.Any(l => l.Contains(text));
    }

    static int Count(string text)
    {
        return Debug.logs.Count(l => l.Contains(text));
    }

    static int Tracked()
    {
        // Counts every purchase tracking call by prefix, whatever the amount.
        return AndroidJavaObject.calls.Count(c => c.StartsWith("Wellevel.afSendTrackingWithEvent purchase"));
    }

    // 玩家付了款（只有测试能做到），等通知的回复
    static void Pay(string sku, string payload)
    {
        OpenIAB.SucceedPurchaseForTest(sku, payload);
        // Either the result line or the error line ends the wait, which covers both a server reply
        // and an unreachable server; two more frames then run before the caller checks.
        Assert.True(PlayerLoop.RunUntil(() => Logged("通知充值结果") || Logged("通知充值出错了"), 50));
        PlayerLoop.RunFrames(2);
    }

    [Fact]
    public void ChargeOpensTheStoreWhichAnswersUnpaidAndNothingIsPosted()
    {
        Server server = Boot();
        try
        {
            Assert.IsType<QC_GOOGLEPLAY>(Sdk3rd.instance);
            // Charge(150) goes to the store as sku1, which reports it unpaid, so nothing is posted
            // to the notify address and nothing is tracked.
            Assert.True(Sdk3rd.instance.Charge(150));
            Assert.True(PlayerLoop.RunUntil(() => Logged("purchaseFailedEvent: purchase of sku1 was not paid"), 10));
            PlayerLoop.RunFrames(10);
            Assert.False(Logged("通知地址为"));
            Assert.Equal(0, Tracked());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void PaidPurchaseIsCreditedOnceConsumedAndTracked()
    {
        Server server = Boot();
        try
        {
            // detailId is used as the payload, which the server accepts as a valid receipt.
            string payload = Sdk3rd.instance.detailId;
            OpenIAB.SucceedPurchaseForTest("sku1", payload);
            // 付款成功时库存也查到它：同一订单送到服务器两次
            OpenIAB.queryInventory();
            Assert.True(PlayerLoop.RunUntil(() => Count("通知充值结果") == 2, 50));
            PlayerLoop.RunFrames(2);

            // The same order is posted twice: the first post credits 150 and the second is refused
            // as already credited, with only one consume and one tracking call.
            Assert.Equal(2, Count("通知地址为:http://127.0.0.1:18080/receipt"));
            Assert.Equal(1, Count("通知充值结果：ok:150"));
            Assert.Equal(1, Count("通知充值结果：error:already credited"));
            Assert.Equal(1, Count("consumePurchaseSucceededEvent: SKU:sku1"));
            Assert.Equal(1, Tracked());
            Assert.Contains("Wellevel.afSendTrackingWithEvent purchase,150", AndroidJavaObject.calls);

            // 已消耗：下次启动不再发送
            RestartSdk();
            Assert.False(Logged("继续完成交易"));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OnlyTheSixAmountsAreSoldAndOnlyInGameForTheBase()
    {
        Server server = Boot();
        try
        {
            // 100 and 0 are not sold amounts, so Charge returns false without reaching the store
            // and no failure event is logged.
            Assert.False(Sdk3rd.instance.Charge(100));
            Assert.False(Sdk3rd.instance.Charge(0));
            PlayerLoop.RunFrames(5);
            Assert.False(Logged("purchaseFailedEvent"));

            SdkBase fb = Sdk3rd.instance.GetComponent<FaceBookSupport>();
            // The FaceBookSupport component refuses 150 until ME.isInGame is true.
            Assert.False(fb.Charge(150));
            ME.isInGame = true;
            Assert.True(fb.Charge(150));
        }
        finally
        {
            ME.isInGame = false;
            server.Stop();
        }
    }

    [Fact]
    public void RefusedReceiptStaysForTheNextInventoryQuery()
    {
        Server server = Boot();
        try
        {
            // An empty payload is refused and the purchase is not consumed, so after a restart the
            // inventory query resends it once, gets the same refusal and tracks nothing.
            Pay("sku1", string.Empty);
            Assert.True(Logged("通知充值结果：error:no payload"));
            Assert.False(Logged("consumePurchaseSucceededEvent"));

            RestartSdk();
            Assert.True(PlayerLoop.RunUntil(() => Logged("通知充值结果"), 50));
            Assert.Equal(1, Count("继续完成交易：SKU:sku1"));
            Assert.True(Logged("通知充值结果：error:no payload"));
            Assert.Equal(0, Tracked());
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void UnreachableServerLeavesThePurchaseAndTheNextStartCreditsIt()
    {
        Server server = Boot();
        server.Stop();
        // With the server down the notify fails and sku3 stays unconsumed; a new server plus a
        // restart credits 900, consumes it and tracks purchase,900.
        Pay("sku3", Sdk3rd.instance.detailId);
        Assert.True(Logged("通知充值出错了"));
        Assert.False(Logged("consumePurchaseSucceededEvent"));

        server = Server.Start(AppContext.BaseDirectory);
        try
        {
            RestartSdk();
            Assert.True(PlayerLoop.RunUntil(() => Logged("consumePurchaseSucceededEvent: SKU:sku3"), 50));
            Assert.True(Logged("通知充值结果：ok:900"));
            Assert.Contains("Wellevel.afSendTrackingWithEvent purchase,900", AndroidJavaObject.calls);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void OpenChargePlacesTheGemShopUnderTheUiRootOnly()
    {
        Server server = Boot();
        try
        {
            // Without a root object with the name created below, OpenCharge places no GemShop;
            // once that root exists, the shop becomes its child with UIAnchor z set to -2000.
            SDKQQ.OpenCharge();
            PlayerLoop.RunFrames(5);
            Assert.Null(GameObject.Find("GemShop"));

            GameObject root = new GameObject("新界面");
            SDKQQ.OpenCharge();
            Assert.True(PlayerLoop.RunUntil(() => GameObject.Find("GemShop") != null, 5));
            GameObject shop = GameObject.Find("GemShop");
            Assert.Same(root.transform, shop.transform.parent);
            Assert.Equal(-2000f, shop.GetComponent<UIAnchor>().z);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void QqWebCallsReachThePageAndTheForumFollowsPlatform2()
    {
        PlayerLoop.Reset();
        // Buy and InviteFriend reach the page as ExternalCall entries, with InviteFriend passing
        // an empty argument.
        SDKQQ.Buy("payitem=1*10*1");
        SDKQQ.InviteFriend();
        Assert.Equal(new[] { "ExternalCall Buy payitem=1*10*1", "ExternalCall invite " }, Application.calls);

        Application.calls.Clear();
        // Only the first two platform2 values open a forum page; other and null add no call at
        // all.
        WebUrlM.platform2 = "XieELianMeng";
        SDKQQ.EnterForum();
        WebUrlM.platform2 = "YaoNieLianMeng";
        SDKQQ.EnterForum();
        WebUrlM.platform2 = "other";
        SDKQQ.EnterForum();
        WebUrlM.platform2 = null;
        SDKQQ.EnterForum();
        Assert.Equal(new[]
        {
            "ExternalEval window.open('http://bbs.open.qq.com/forum.php?mod=forumdisplay&fid=2467')",
            "ExternalEval window.open('http://bbs.open.qq.com/forum.php?mod=forumdisplay&action=list&fid=2300')",
        }, Application.calls);
    }
    [Fact]
    public void CheckLoginAsksTheAaaServer()
    {
        Server server = Boot();
        System.IO.TextWriter stdout = Console.Out;
        System.IO.StringWriter seen = new System.IO.StringWriter();
        try
        {
            Sdk3rd.instance.Connect(null);
            // Console output is captured only after the login, so the wait below matches the QQ
            // login command rather than earlier traffic; the writer is wrapped with
            // TextWriter.Synchronized so writes from any thread are serialized.
            Assert.True(PlayerLoop.RunUntil(delegate { System.Threading.Thread.Sleep(1); return ME.isInGame; }, 5000));
            Console.SetOut(System.IO.TextWriter.Synchronized(seen));
            GameObject qq = new GameObject("QQ");
            qq.AddComponent<SDKQQ>();
            qq.SendMessage("CheckLogin");
            Assert.True(PlayerLoop.RunUntil(delegate { System.Threading.Thread.Sleep(1); return seen.ToString().Contains("aaa <- CMD_QQ_IS_LOGIN"); }, 5000));
        }
        finally
        {
            // The console is restored before the server stops, even when the wait fails.
            Console.SetOut(stdout);
            server.Stop();
        }
    }
}
