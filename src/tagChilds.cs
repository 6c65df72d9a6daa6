using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tagChilds : MonoBehaviour
{
    /// <summary>
    /// Tags only direct children, not deeper descendants, each as "breakBlock"; children added
    /// after Start stay untagged.
    /// </summary>
    public virtual void Start()
    {
        Transform child;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            if (!(current is Transform))
            {
                current = RuntimeServices.Coerce(current, typeof(Transform));
            }
            child = (Transform)current;
            child.tag = "breakBlock";
            UnityRuntimeServices.Update(enumerator, child);
        }
    }

    public virtual void Main()
    {
    }
}
