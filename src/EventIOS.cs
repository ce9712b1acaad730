/*
 * Turns the game's charge requests into Android in-app purchases through the OpenIAB billing
 * library, then reports each purchase to a receipt server. The flow runs in order: Start maps
 * product ids and initializes the library, OnEnable attaches the event handlers, and billing
 * support triggers an inventory query. Every purchase found in that query, and every new purchase,
 * goes to NotifyCharge, which posts it to the server and consumes it only when the server accepts
 * it. The file also holds static helpers that call into a hosting web page, an empty helper class,
 * and an enumerator adapter over string/JsonData pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using Logic;
using System.Collections;
using System.Security.Cryptography;
using Logic.Operation;
using LitJson;
using Object = UnityEngine.Object;


public class QC_GOOGLEPLAY : SdkBase
{
    /// <summary>
    /// These internal ids are mapped in Start to store product ids equal to their amounts, and
    /// Charge selects them by the same amounts, so all three lists must change together.
    /// </summary>
    private const string SKU1 = "sku1";
    private const string SKU2 = "sku2";
    private const string SKU3 = "sku3";
    private const string SKU4 = "sku4";
    private const string SKU5 = "sku5";
    private const string SKU6 = "sku6";

    public override string Platform()
    {
        return "evil_en_google";
    }

    /// <summary>
    /// Each read makes a new GUID with dashes removed (32 hex characters), so two reads never
    /// return the same id. The "detail" setting picks the prefix: "0" gives the GUID alone, "1"
    /// gives serverID_GUID, and any other value gives serverID_account_GUID, with an empty account
    /// if none is stored. For example, serverID 7 with detail "1" gives "7_" followed by 32 hex
    /// characters.
    /// </summary>
    public override string detailId
    {
        get
        {
            string id = System.Guid.NewGuid().ToString();
            id = id.Replace("-", string.Empty);
            if (config["detail"] == "0")
            {
                //no
                return id;
            }
            else if (config["detail"] == "1")
            {
                //serverid
                return Logic.ME.serverID + "_" + id;
            }
            else
            {
                //全部
                return string.Format("{0}_{1}_{2}", Logic.ME.serverID, Logic.Communicate.AccountInfo.Query("account", string.Empty), id);
            }
        }
    }

    private void Awake()
    {
        // Sets the inherited bInit flag on wake, before Start has begun library initialization.
        bInit = true;
    }

    // Use this for initialization
    void Start()
    {
        OnePF.OpenIAB.mapSku(SKU1, OnePF.OpenIAB_Android.STORE_GOOGLE, "150");
        OnePF.OpenIAB.mapSku(SKU2, OnePF.OpenIAB_Android.STORE_GOOGLE, "300");
        OnePF.OpenIAB.mapSku(SKU3, OnePF.OpenIAB_Android.STORE_GOOGLE, "900");
        OnePF.OpenIAB.mapSku(SKU4, OnePF.OpenIAB_Android.STORE_GOOGLE, "1500");
        OnePF.OpenIAB.mapSku(SKU5, OnePF.OpenIAB_Android.STORE_GOOGLE, "1800");
        OnePF.OpenIAB.mapSku(SKU6, OnePF.OpenIAB_Android.STORE_GOOGLE, "2100");

        string key = config["key"];	// RSA Public Key

        OnePF.Options options = new OnePF.Options();
        // The library is told to skip verification here; instead, the signature and raw JSON are
        // forwarded to the receipt server in NotifyCharge.
        options.verifyMode = OnePF.OptionsVerifyMode.VERIFY_SKIP;
        options.storeKeys = new Dictionary<string, string>() {
			{ OnePF.OpenIAB_Android.STORE_GOOGLE, key}
		};
        Debug.LogWarning("**** 开始初始化");
        // Initialization completes asynchronously through billingSupportedEvent or
        // billingNotSupportedEvent. Unity runs OnEnable before Start, so the handlers are already
        // attached by the time these events fire.
        OnePF.OpenIAB.init(options);
    }

    /// <summary>
    /// Any amount outside the six listed values returns false without touching the store. True
    /// means only that a purchase was started; the outcome arrives later through the purchase
    /// events. For example, 900 selects sku3.
    /// </summary>
    public override bool Charge(int amount)
    {
        string sku = string.Empty;
        if (amount == 150)
        {
            sku = SKU1;
        }
        else if (amount == 300)
        {
            sku = SKU2;
        }
        else if (amount == 900)
        {
            sku = SKU3;
        }
        else if (amount == 1500)
        {
            sku = SKU4;
        }
        else if (amount == 1800)
        {
            sku = SKU5;
        }
        else if (amount == 2100)
        {
            sku = SKU6;
        }
        else
        {
            return false;
        }

        // detailId is read once here as the developer payload, and NotifyCharge later sends it
        // back as the "extra" field.
        OnePF.OpenIAB.purchaseProduct(sku, detailId);
        return true;
    }

    /// <summary>
    /// Handlers are attached only while the component is enabled, and OnDisable detaches the same
    /// set, so billing callbacks are missed while it is disabled.
    /// </summary>
    void OnEnable()
    {
        OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
    }

    void OnDisable()
    {
        // Remove all event handlers
        OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
    }

    void billingSupportedEvent()
    {
        Debug.LogWarning("支持IAB，开始请求产品信息。");
        // The inventory result lands in queryInventorySucceededEvent, which resends any purchases
        // that were left unconsumed.
        OnePF.OpenIAB.queryInventory();



        OnePF.OpenIAB.restoreTransactions();
    }

    void billingNotSupportedEvent(string error)
    {
        Debug.LogWarning("billingNotSupportedEvent: " + error);
    }

    void queryInventorySucceededEvent(OnePF.Inventory inventory)
    {
        Debug.LogWarning("queryInventorySucceededEvent: " + inventory);

        // A purchase stays in inventory until it is consumed, so a report that failed earlier is
        // retried here on a later launch. This means the same order_id can reach the server more
        // than once.
        foreach(var purchase in inventory.GetAllPurchases())
        {
            Debug.LogWarning("继续完成交易：" + purchase);
            StartCoroutine(NotifyCharge(purchase));
        }
    }

    void queryInventoryFailedEvent(string error)
    {
        Debug.LogWarning("queryInventoryFailedEvent: " + error);
    }

    void purchaseSucceededEvent(OnePF.Purchase purchase)
    {
        Debug.LogWarning("付款成功: " + purchase);

        StartCoroutine(NotifyCharge(purchase));
    }

    void purchaseFailedEvent(string error)
    {
        Debug.LogWarning("purchaseFailedEvent: " + error);
    }

    void consumePurchaseSucceededEvent(OnePF.Purchase purchase)
    {
        Debug.LogWarning("consumePurchaseSucceededEvent: " + purchase);
    }

    void consumePurchaseFailedEvent(string error)
    {
        Debug.LogWarning("consumePurchaseFailedEvent: " + error);
    }

    /// <summary>
    /// On a network error the coroutine stops without consuming, so the purchase remains in
    /// inventory for the next query. The reply is trimmed and split on ':'. Only a first field of
    /// "ok" consumes the purchase, and a second field, if present, is passed to event tracking. For
    /// example, "ok:9.99\n" becomes ["ok","9.99"], which consumes and tracks "9.99", while "fail"
    /// consumes nothing and is only logged.
    /// </summary>
    IEnumerator NotifyCharge(OnePF.Purchase purchase)
    {
        string url = config["receipt_url"];
        Debug.LogWarning("通知地址为:" + url);

        var form = new UnityEngine.WWWForm();
        form.AddField("sign", purchase.Signature);
        form.AddField("json", purchase.OriginalJson);
        form.AddField("order_id", purchase.OrderId);
        form.AddField("extra", purchase.DeveloperPayload);
        form.AddField("id", purchase.Sku);
        form.AddField("token", purchase.Token);
        form.AddField("time", purchase.PurchaseTime.ToString());

        // The platform field is sent only when the login platform string is non-empty.
        if (!string.IsNullOrEmpty(Sdk3rd.GetLoginPlatform()))
        {
            form.AddField("platform", Sdk3rd.GetLoginPlatform());
        }

        // 这里是说先返回金额
        form.AddField("return_money", 1);

        var www = new UnityEngine.WWW(url, form);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning("通知充值出错了：" + www.error);
            yield break;
        }
        // Trim removes the trailing whitespace or newline first, so "ok" still matches exactly.
        var result = www.text.Trim().Split(':');
        if (result.Length > 0 && result[0] == "ok")
        {
            Debug.LogWarning("充值成功");
            OnePF.OpenIAB.consumeProduct(purchase);
            if (result.Length > 1)
            {
                ADSupport.TrackEvent("purchase", result[1], "HK");
            }
        }
        Debug.LogWarning("通知充值结果：" + www.text);
    }

}

/// <summary>
/// Static helpers that use Application.ExternalCall/ExternalEval, which reach page script only when
/// the player runs hosted in a browser.
/// </summary>
public class SDKQQ : MonoBehaviour
{
    public static string GAME_NAME = "妖孽联盟";
    public static string APP_ID = "YOUR_QQ_APP_ID"; // QQ空間id

    void Awake()
    {
    }

    void CheckLogin()
{
        CmdQqIsLogin.Go();
    }

    public static void BuyGoods(string payitem, // 道具列表
                                string goodsmeta,
                                string goodsurl)
    {
    }

    public static void Buy(string url_params)
    {
        // The parameter string is passed unchanged to the page function "Buy".
        Application.ExternalCall("Buy", url_params);
    }

    //进入论坛
    public static void EnterForum()
    {
        // The forum page is chosen by WebUrlM.platform2, and any value other than the two listed
        // does nothing.
        if (WebUrlM.platform2 == "XieELianMeng")
        {
            Application.ExternalEval(string.Format("window.open('{0}')", "http://bbs.open.qq.com/forum.php?mod=forumdisplay&fid=2467"));
        }
        else if (WebUrlM.platform2 == "YaoNieLianMeng")
        {
            Application.ExternalEval(string.Format("window.open('{0}')", "http://bbs.open.qq.com/forum.php?mod=forumdisplay&action=list&fid=2300"));
        }
    }

    public static void InviteFriend()
    {
        Application.ExternalCall("invite");
    }

    public static void OpenCharge()
    {
        // The shop prefab loads asynchronously, so it appears only when the callback runs. If the
        // named parent object does not exist at that moment, the loaded prefab is not
        // instantiated.
        ResourceCtr.DownLoad("prefabs/QQVip/GemShop", (prefab) =>
        {
            GameObject objParent = GameObject.Find("新界面");
            if (objParent == null)
            {
                return;
            }
            GameObject go = GameObjectLoader.InstantiateLayer(prefab as GameObject, objParent.transform);
            // The instantiated shop must carry a UIAnchor component, and its z is set to -2000.
            go.GetComponent<UIAnchor>().z = -2000;
        }, ResourceCtr.PRIORITY.HIGHT, 300);
    }

    public static void CheckInvite()
    {
    }


    private static ResourceCtr.DownLoadHook sdkHook;
}

public class TBHelp {
    public TBHelp()
    {
    }

}

/// <summary>
/// Adapts a typed enumerator of string/JsonData pairs to the non-generic IDictionaryEnumerator
/// interface, so callers iterate DictionaryEntry values. MoveNext must return true before Current,
/// Entry, Key or Value give a pair.
/// </summary>
internal class OrderedDictionaryEnumerator : IEnumerator, IDictionaryEnumerator {

        IEnumerator<KeyValuePair<string, JsonData>> list_enumerator;

        public OrderedDictionaryEnumerator (IEnumerator<KeyValuePair<string, JsonData>> enumerator)
        {
            list_enumerator = enumerator;
        }

        public object Current {
            get { return Entry; }
        }

        public DictionaryEntry Entry {
            get {
                // Builds a new DictionaryEntry from the current pair on each read, so Current
                // returns a boxed copy rather than a live view.
                KeyValuePair<string, JsonData> curr = list_enumerator.Current;
                return new DictionaryEntry(curr.Key, curr.Value);
            }
        }

        public object Key {
            get { return list_enumerator.Current.Key; }
        }

        public object Value {
            get { return list_enumerator.Current.Value; }
        }

        public bool MoveNext ()
        {
            return list_enumerator.MoveNext ();
        }

        public void Reset ()
        {
            // Reset is forwarded unchanged, so whether it succeeds depends on the wrapped
            // enumerator.
            list_enumerator.Reset ();
        }
    }
