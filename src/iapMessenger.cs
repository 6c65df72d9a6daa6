using System;
using UnityEngine;

[Serializable]
public class iapMessenger : MonoBehaviour
{
    private GameObject storeWindow;

    public virtual void Start()
    {
        // Looked up once; if the window is replaced later, this reference goes stale.
        storeWindow = GameObject.Find("StoreWindow");
    }

    public virtual void doPurchase()
    {
        // Needs Start to have run and a "StoreWindow" object to exist, or storeWindow is null here.
        storeWindow.SendMessage("purchaseRemoveAds");
    }

    public virtual void doRestore()
    {
        storeWindow.SendMessage("restorePurchases");
    }

    public virtual void Main()
    {
    }
}
