/*
 * When the player enters this trigger, it reports the level as beaten, starts the end-level
 * coroutine on the linked script and then turns on confetti and lights in timed stages. Unity runs
 * OnTriggerEnter as a coroutine here, which is what allows the waits between stages.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerBasic : MonoBehaviour
{
    public GameObject[] lightShow;
    public GameObject[] confetti1;
    public GameObject[] confetti2;
    public beatLevel otherEndScript;
    public GameObject cam;
    public int zoomOutInt;

    public TriggerBasic()
    {
        zoomOutInt = 50;
    }

    public virtual void Start()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            other.gameObject.SendMessage("beatLevelScoreKeeper");
            StartCoroutine(otherEndScript.endLevel());
            // Turning off this collider stops later entries from starting the sequence again.
            gameObject.GetComponent<Collider>().enabled = false;
            foreach (GameObject piece in confetti1)
            {
                piece.SetActive(true);
            }
            // confetti2 appears 3 seconds after confetti1, and the lights 1 second after that, 4
            // seconds in total.
            yield return new WaitForSeconds(3);
            foreach (GameObject piece in confetti2)
            {
                piece.SetActive(true);
            }
            yield return new WaitForSeconds(1);
            foreach (GameObject light in lightShow)
            {
                light.SetActive(true);
            }
        }
        else
        {
            yield break;
        }
    }

    public virtual void Main()
    {
    }
}
