/*
 * Keeps its GameObject alive across scene loads and logs the name of each scene that loads.
 */
using System;
using UnityEngine;

[Serializable]
public class showLevel : MonoBehaviour
{
    public virtual void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void OnLevelWasLoaded(int level)
    {
        Debug.Log("Level Loaded: " + Application.loadedLevelName);
    }

    public virtual void Main()
    {
    }
}
