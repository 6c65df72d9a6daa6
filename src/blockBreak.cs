/*
 * A block that retags itself breakBlock in Start and finds the dude object, whose scoreKeeper gets
 * blockPoint20 when fireBreath runs. fireBreath spawns the puff, adds the score and destroys the
 * block 0.1 seconds later. breakBlock waits 4 seconds, spawns the puff and destroys the block 0.2
 * seconds after that, with no score.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class blockBreak : MonoBehaviour
{
    public GameObject particlePoof;

    public GameObject blockSpawn;

    public Transform thisTransform;

    public GameObject target;

    public virtual void Start()
    {
        thisTransform = transform;
        target = GameObject.Find("dude");
        // bolt checks for this tag before sending fireBreath to the block.
        gameObject.tag = "breakBlock";
    }

    public virtual IEnumerator fireBreath()
    {
        scoreKeeper keeper = target.GetComponent<scoreKeeper>();
        Instantiate(particlePoof, transform.position, Quaternion.identity);
        keeper.blockPoint20();
        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }

    public virtual IEnumerator breakBlock()
    {
        yield return new WaitForSeconds(4);
        Instantiate(particlePoof, transform.position, Quaternion.identity);
        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }

    public void Main()
    {
    }
}
