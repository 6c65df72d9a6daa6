using System;
using UnityEngine;

[Serializable]
public class iapMessenger : MonoBehaviour
{
    private GameObject getWindow;

    public virtual void Start()
    {
        // Looked up once; if the window is replaced later, this reference goes stale.
        getWindow = GameObject.Find("StoreWindow");
    }

    public virtual void doPurchase()
    {
        // Needs Start to have run and a "StoreWindow" object to exist, or getWindow is null here.
        getWindow.SendMessage("purchaseRemoveAds");
    }

    public virtual void doRestore()
    {
        getWindow.SendMessage("restorePurchases");
    }

    public virtual void Main()
    {
    }
}
