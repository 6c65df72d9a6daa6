/*
 * Opens the URL in link, which defaults to the Unity site unless it is set per instance.
 */
using System;
using UnityEngine;

[Serializable]
public class linkManager : MonoBehaviour
{
    public string link;

    public linkManager()
    {
        link = "http://unity3d.com/";
    }

    public virtual void goToLink()
    {
        Application.OpenURL(link);
    }

    public virtual void Main()
    {
    }
}
