using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class beatLevel : MonoBehaviour
{
    /// <summary>
    /// Lets the goal's celebration play (confetti at 0 s and 3 s, lights at 4 s), then loads the
    /// next level.
    /// </summary>
    public virtual IEnumerator endLevel()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    public void Main()
    {
    }
}
