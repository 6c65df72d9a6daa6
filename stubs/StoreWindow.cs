// Stand-in for the store's in-app purchase service, which the game keeps on a scene object named
// "StoreWindow". Billing is not rebuilt: it answers unpaid. Only a test's own call sets paid.
using System;
using UnityEngine;

[Serializable]
public class StoreWindow : MonoBehaviour
{
    public bool paid;

    public virtual void purchaseRemoveAds()
    {
        Debug.Log("Store stand-in: the purchase was not made; still unpaid");
    }

    public virtual void restorePurchases()
    {
        Debug.Log("Store stand-in: nothing to restore; still unpaid");
    }

    public virtual void purchaseStatusReturnMessage(GameObject asker)
    {
        asker.SendMessage("receivePurchaseStatus", paid);
    }
}
