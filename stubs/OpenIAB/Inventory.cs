// Stand-in for OpenIAB's OnePF.Inventory: the purchases the store says the player owns.
using System.Collections.Generic;

namespace OnePF
{
    public class Inventory
    {
        internal List<Purchase> purchases;

        public List<Purchase> GetAllPurchases()
        {
            return new List<Purchase>(purchases);
        }
    }
}
