/*
 * Asks StoreWindow, if it exists, to report the purchase status back to this object, then changes
 * the death menu to match.
 */
using System;
using UnityEngine;

[Serializable]
public class menuDeathManager : MonoBehaviour
{
    public Texture txtr;
    public GameObject txtrObj;
    public Transform retryPos;
    public Transform exitPos;

    public virtual void Start()
    {
        GameObject window = GameObject.Find("StoreWindow");
        if (window != null)
        {
            // DontRequireReceiver means no error is raised if StoreWindow has no handler for this
            // message.
            window.SendMessage("purchaseStatusReturnMessage", gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// True swaps the texture and sets retry and exit to fixed local heights; false hides this
    /// whole object.
    /// </summary>
    public virtual void receivePurchaseStatus(bool state)
    {
        if (state)
        {
            txtrObj.GetComponent<Renderer>().material.mainTexture = txtr;
            Vector3 retryPosition = retryPos.localPosition;
            retryPosition.y = 0.09f;
            retryPos.localPosition = retryPosition;
            Vector3 exitPosition = exitPos.localPosition;
            exitPosition.y = -0.46f;
            exitPos.localPosition = exitPosition;
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
