/*
 * Destroys the crate when a collider tagged badBolt enters its trigger. It plays the audio on the
 * boomSound object, spawns the explosion and runs the pop tween, then removes itself 0.15 seconds
 * later. Start finds boomSound by name, so that object must exist in the scene before any hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class badCrate : MonoBehaviour
{
    public int health;
    public GameObject explosion;
    public bool shot;
    public GameObject target;
    public GameObject[] orb;
    public GameObject soundObject;

    public badCrate()
    {
        health = 10;
    }

    public virtual void Start()
    {
        soundObject = GameObject.Find("boomSound");
    }
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("badBolt"))
        {
            soundObject.GetComponent<AudioSource>().Play();
            shot = true;
            Instantiate(explosion, transform.position, transform.rotation);
            iTweenEvent.GetEvent(gameObject, "pop").Play();
            yield return new WaitForSeconds(0.15f);
            Destroy(gameObject);
        }
    }

    public void Main()
    {
    }
}
