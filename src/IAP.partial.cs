/*
 * Declares an empty IAP component and a product record holding ID, coin amount and price.
 */
using UnityEngine;
using Logic;
using Client;

public class IAP : MonoBehaviour
{
}


public class InAppProductItem
{
    public string ProductID;
    public int VirtualCoin;
    public float Price;
}
