/*
 * Spins this object about its local z axis every frame at rotateSpeed degrees per second, which
 * starts at 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotater : MonoBehaviour
{
    public int rotateSpeed;

    public bool shot;

    public virtual void Update()
    {
        transform.Rotate(0, 0, rotateSpeed * Time.deltaTime);
    }

    public Rotater()
    {
        rotateSpeed = 1;
    }

    public void Main()
    {
    }
}
