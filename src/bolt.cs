/*
 * Projectile that reacts to whatever enters its trigger and then destroys itself, using the
 * boomSound2 object, found in Start, for its sound. A hit on a baddie, destroyall or miniBoss
 * object sends snowball with damage. A hit on a breakBlock object sends fireBreath. In either case
 * the bolt plays the sound and is destroyed straight away.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bolt : MonoBehaviour
{
    public int damage;
    public GameObject particlePoof;
    public GameObject bubbles;
    public GameObject boom;

    public float done;
    private Transform thisTransform;

    public bolt()
    {
        damage = 1;
    }

    public virtual void Start()
    {
        thisTransform = transform;
        boom = GameObject.Find("boomSound2");
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // A puff spawns on every trigger entry, so a baddie hit spawns two.
        Instantiate(particlePoof, transform.position, transform.rotation);


        if (other.gameObject.CompareTag("baddie") || other.gameObject.CompareTag("destroyall") || other.gameObject.CompareTag("miniBoss"))
        {
            // RequireReceiver makes Unity log an error if the target has no snowball method.
            other.gameObject.SendMessage("snowball", damage, SendMessageOptions.RequireReceiver);
            Instantiate(particlePoof, transform.position, transform.rotation);
            boom.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }

        if (other.gameObject.CompareTag("breakBlock"))
        {
            other.gameObject.SendMessage("fireBreath", SendMessageOptions.RequireReceiver);
            boom.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }

        // Any other contact falls through to this wait of done seconds, and then the sound, a puff
        // and destruction follow.
        yield return new WaitForSeconds(done);
        boom.GetComponent<AudioSource>().Play();
        Instantiate(particlePoof, transform.position, transform.rotation);
        Destroy(gameObject);
    }

    public void Main()
    {
    }
}
