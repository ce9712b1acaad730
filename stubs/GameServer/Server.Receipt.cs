// Stand-in for the game's purchase receipt check (part of the server stand-in): POST /receipt takes the
// form QC_GOOGLEPLAY.NotifyCharge sends and credits a sold SKU with a payload once per order.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;

public partial class Server
{
    /** 出售的商品：SKU -> 钻石数，与客户端 mapSku 一致 */
    static readonly Dictionary<string, int> receiptSkus = new Dictionary<string, int>()
    {
        { "sku1", 150 }, { "sku2", 300 }, { "sku3", 900 }, { "sku4", 1500 }, { "sku5", 1800 }, { "sku6", 2100 },
    };

    /** 已入账的订单号 */
    HashSet<string> creditedOrders = new HashSet<string>();

    partial void StartReceipt()
    {
        routes["/receipt"] = CheckReceipt;
    }

    string CheckReceipt(HttpListenerRequest req)
    {
        if (req.HttpMethod != "POST")
            return "error:post only";
        NameValueCollection form;
        using (StreamReader r = new StreamReader(req.InputStream, req.ContentEncoding))
            form = HttpUtility.ParseQueryString(r.ReadToEnd());
        int amount;
        if (!receiptSkus.TryGetValue(form["id"] ?? string.Empty, out amount))
            return "error:unknown sku";
        if (string.IsNullOrEmpty(form["extra"]))
            return "error:no payload";
        string order = form["order_id"];
        if (string.IsNullOrEmpty(order))
            return "error:no order";
        lock (creditedOrders)
        {
            if (!creditedOrders.Add(order))
                return "error:already credited";
        }
        Console.WriteLine("server: receipt {0} {1} credited {2}", order, form["id"], amount);
        return form["return_money"] == "1" ? "ok:" + amount : "ok";
    }
}
