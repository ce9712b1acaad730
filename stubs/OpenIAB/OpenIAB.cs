using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class OpenIAB
    {
        public static void consumeProduct(Purchase purchase) { throw new NotImplementedException(); }
        public static void init(Options options) { throw new NotImplementedException(); }
        public static void mapSku(string sku, string storeName, string storeSku) { throw new NotImplementedException(); }
        public static void purchaseProduct(string sku, string developerPayload) { throw new NotImplementedException(); }
        public static void queryInventory() { throw new NotImplementedException(); }
        public static void restoreTransactions() { throw new NotImplementedException(); }
    }
}
