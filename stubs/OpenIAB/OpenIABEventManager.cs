// Stand-in for OpenIAB's OpenIABEventManager: the billing events, raised on the frame after the OpenIAB call.
using System;
using OnePF;
using UnityEngine;

/// <summary>
/// Each internal raiser defers its event to the start of the next PlayerLoop frame and fires it
/// only if it has subscribers then; billingNotSupportedEvent and queryInventoryFailedEvent have no
/// raiser here.
/// </summary>
public class OpenIABEventManager : MonoBehaviour
{
    public static event Action<string> billingNotSupportedEvent;
    public static event Action billingSupportedEvent;
    public static event Action<string> consumePurchaseFailedEvent;
    public static event Action<Purchase> consumePurchaseSucceededEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action<Purchase> purchaseSucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;
    public static event Action<Inventory> queryInventorySucceededEvent;

    internal static void BillingSupported() { PlayerLoop.NextFrame(() => { if (billingSupportedEvent != null) billingSupportedEvent(); }); }
    internal static void PurchaseFailed(string e) { PlayerLoop.NextFrame(() => { if (purchaseFailedEvent != null) purchaseFailedEvent(e); }); }
    internal static void PurchaseSucceeded(Purchase p) { PlayerLoop.NextFrame(() => { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }); }
    internal static void QueryInventorySucceeded(Inventory i) { PlayerLoop.NextFrame(() => { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(i); }); }
    internal static void ConsumePurchaseSucceeded(Purchase p) { PlayerLoop.NextFrame(() => { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(p); }); }
    internal static void ConsumePurchaseFailed(string e) { PlayerLoop.NextFrame(() => { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(e); }); }

    internal static void Reset()
    {
        billingNotSupportedEvent = null;
        billingSupportedEvent = null;
        consumePurchaseFailedEvent = null;
        consumePurchaseSucceededEvent = null;
        purchaseFailedEvent = null;
        purchaseSucceededEvent = null;
        queryInventoryFailedEvent = null;
        queryInventorySucceededEvent = null;
    }
}
