using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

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

    /// <summary>
    /// Runs as a coroutine; only the "Player" tag triggers the sequence, other colliders end it at
    /// once.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // Player must have a receiver for this message, or SendMessage logs an error.
            other.gameObject.SendMessage("beatLevelScoreKeeper");
            StartCoroutine(otherEndScript.endLevel());
            // Disabled so a second entry cannot restart the end-of-level sequence.
            gameObject.GetComponent<Collider>().enabled = false;
            GameObject[] firstConfetti = confetti1;
            int firstCount = firstConfetti.Length;
            for (int i = 0; i < firstCount; i++)
            {
                firstConfetti[i].SetActive(true);
            }
            // Timing: first confetti at 0 s, second confetti at 3 s, lights at 4 s after entry.
            yield return new WaitForSeconds(3);
            GameObject[] secondConfetti = confetti2;
            int secondCount = secondConfetti.Length;
            for (int i = 0; i < secondCount; i++)
            {
                secondConfetti[i].SetActive(true);
            }
            yield return new WaitForSeconds(1);
            GameObject[] lights = lightShow;
            int lightCount = lights.Length;
            for (int i = 0; i < lightCount; i++)
            {
                lights[i].SetActive(true);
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
