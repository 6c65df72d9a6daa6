/*
 * Trigger volume that turns on the baddie object when a collider tagged Player enters, and sends
 * it shoot if cannon is set. Without canDeact, the trigger destroys itself after it fires the
 * first time. With canDeact, leaving the volume sends dontShoot and turns the baddie off again. A
 * collider tagged destroyer leaving the volume removes the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class activateBaddie : MonoBehaviour
{
    public GameObject baddie;

    public bool canDeact;

    public bool cannon;

    public bool deactOnStart;

    public virtual void Start()
    {
        if (deactOnStart)
        {
            baddie.SetActiveRecursively(false);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            baddie.SetActiveRecursively(true);
            if (cannon)
            {
                baddie.BroadcastMessage("shoot");
            }
            if (canDeact!=true)
            {
                Destroy(gameObject);
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && canDeact)
        {
            if (cannon)
            {
                baddie.BroadcastMessage("dontShoot");
            }
            baddie.SetActiveRecursively(false);
        }
        if (other.gameObject.CompareTag("destroyer"))
        {
            Destroy(gameObject);
        }
    }

    public void Main()
    {
    }
}
