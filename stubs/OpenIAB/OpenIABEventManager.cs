using System;
using System.Collections.Generic;
using UnityEngine;
using OnePF;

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
}
