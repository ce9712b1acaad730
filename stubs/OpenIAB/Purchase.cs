using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class Purchase
    {
        public string DeveloperPayload { get; }
        public string OrderId { get; }
        public string OriginalJson { get; }
        public long PurchaseTime { get; }
        public string Signature { get; }
        public string Sku { get; }
        public string Token { get; }
    }
}
