// Stand-in for the store's billing service (in-app purchases).
// Products are registered by id; every purchase answers unpaid (failed). Only a test's own code
// may set s_bTestPaid to make it answer paid; no option, file or setting sets it.
using System.Collections.Generic;
using UnityEngine;

namespace Store
{
    public static class Billing
    {
        // Set only by tests.
        internal static bool s_bTestPaid = false;

        static HashSet<string> s_setProducts = new HashSet<string>();

        public static void RegisterProduct(string productId)
        {
            s_setProducts.Add(productId);
        }

        /// <summary>
        /// Asks for a purchase; onResult gets the product id and whether it was paid.
        /// </summary>
        public static void Purchase(string productId, System.Action<string, bool> onResult)
        {
            bool bPaid = s_bTestPaid && s_setProducts.Contains(productId);
            Debug.Log("[Store] purchase " + productId + ": " + (bPaid ? "paid" : "failed"));
            onResult(productId, bPaid);
        }
    }
}
