/*
 * Marks this object's position in the Scene view with the Player Icon.tif gizmo icon.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPoint : MonoBehaviour
{
    public virtual void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "Player Icon.tif");
    }

    public void Main()
    {
    }
}
