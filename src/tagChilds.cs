/*
 * At start, tags each direct child of this object as breakBlock; deeper descendants are left
 * untagged.
 */
using System;
using UnityEngine;

[Serializable]
public class tagChilds : MonoBehaviour
{
    public virtual void Start()
    {
        foreach (Transform child in transform)
        {
            child.tag = "breakBlock";
        }
    }

    public virtual void Main()
    {
    }
}
