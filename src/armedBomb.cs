/*
 * Plays the armed clip on start. After 1.3 seconds it spawns the puff and hides the bombHide
 * renderer. Half a second later it destroys this object, 1.8 seconds after Start in total.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class armedBomb : MonoBehaviour
{
    public GameObject particlePoof;
    public GameObject bombHide;

    public GameObject cam2;
    public virtual IEnumerator Start()
    {
        GetComponent<Animation>().Play("armed");
        yield return new WaitForSeconds(1.3f);
        Instantiate(particlePoof, transform.position, Quaternion.identity);
        bombHide.GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    public void Main()
    {
    }
}
