// Stand-in for the in-app purchase service (billing). There is no store here: it answers unpaid,
// so every purchase fails.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Purchaser : MonoBehaviour
{
    [Serializable]
    public class Product
    {
        public string ProductID;
    }

    public List<Product> products = new List<Product>();

    public event Action<string> onProductPurchasedSucceed;
    public event Action<string> onProductPurchasedFailed;

    public void Init()
    {
        Debug.Log("[Store] " + products.Count + " products");
    }

    public void BuyProductID(Product product)
    {
        Debug.Log("[Store] buying " + product.ProductID);
        if (Charge(product))
        {
            if (onProductPurchasedSucceed != null)
                onProductPurchasedSucceed(product.ProductID);
        }
        else if (onProductPurchasedFailed != null)
        {
            Debug.Log("[Store] payment declined");
            onProductPurchasedFailed("payment declined");
        }
    }

    // Unpaid: the store takes no payment here.
    protected virtual bool Charge(Product product)
    {
        return false;
    }
}
