// Stand-in for OpenIAB's OnePF.Purchase: one store purchase (Signature = base64 SHA-256 of OriginalJson in this stand-in).
namespace OnePF
{
    public class Purchase
    {
        public string DeveloperPayload { get; internal set; }
        public string OrderId { get; internal set; }
        public string OriginalJson { get; internal set; }
        public long PurchaseTime { get; internal set; }
        public string Signature { get; internal set; }
        public string Sku { get; internal set; }
        public string Token { get; internal set; }

        public override string ToString()
        {
            return "SKU:" + Sku + ";" + OriginalJson;
        }
    }
}
