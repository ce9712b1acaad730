using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class Inventory
    {
        public List<Purchase> GetAllPurchases() { throw new NotImplementedException(); }
    }
}
