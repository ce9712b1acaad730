// Stand-in for OpenIAB (OnePF.OpenIAB): the billing plugin over a store that answers unpaid; only a test's own call pays.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace OnePF
{
    public class OpenIAB
    {
        static Dictionary<string, string> skus = new Dictionary<string, string>();
        static List<Purchase> inventory = new List<Purchase>();
        static int orders;

        public static void mapSku(string sku, string storeName, string storeSku)
        {
            // storeName is ignored, so each sku keeps one store SKU, where OpenIAB keeps a
            // separate mapping per store.
            skus[sku] = storeSku;
        }

        public static void init(Options options)
        {
            // Options are ignored and billing is always reported supported;
            // billingNotSupportedEvent is never raised.
            OpenIABEventManager.BillingSupported();
        }

        // 商店里没有人付款：购买总是失败（下一帧送达）
        public static void purchaseProduct(string sku, string developerPayload)
        {
            OpenIABEventManager.PurchaseFailed("purchase of " + sku + " was not paid");
        }

        // 仅供测试：当作玩家为 sku 付了款，下一帧送达 purchaseSucceededEvent，在被 consume 之前留在库存里
        public static Purchase SucceedPurchaseForTest(string sku, string payload)
        {
            string storeSku;
            skus.TryGetValue(sku, out storeSku);
            Purchase p = new Purchase
            {
                Sku = sku,
                DeveloperPayload = payload,
                OrderId = "GPA.1234-5678-" + (++orders),
                Token = Guid.NewGuid().ToString("N"),
                PurchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
            };
            p.OriginalJson = JsonSerializer.Serialize(new { orderId = p.OrderId, productId = storeSku ?? sku, purchaseTime = p.PurchaseTime, purchaseState = 0, developerPayload = payload, purchaseToken = p.Token });
            p.Signature = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(p.OriginalJson)));
            inventory.Add(p);
            OpenIABEventManager.PurchaseSucceeded(p);
            return p;
        }

        public static void queryInventory()
        {
            Inventory inv = new Inventory { purchases = new List<Purchase>(inventory) };
            OpenIABEventManager.QueryInventorySucceeded(inv);
        }

        public static void consumeProduct(Purchase purchase)
        {
            if (inventory.Remove(purchase))
            {
                OpenIABEventManager.ConsumePurchaseSucceeded(purchase);
            }
            else
            {
                OpenIABEventManager.ConsumePurchaseFailed("item not owned: " + purchase.Sku);
            }
        }

        // 恢复交易是 App Store 的事；Google Play 上已购物品由 queryInventory 给出，这里无事可做
        public static void restoreTransactions()
        {
        }

        internal static void Reset()
        {
            skus.Clear();
            inventory.Clear();
            OpenIABEventManager.Reset();
        }
    }
}
