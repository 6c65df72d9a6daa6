/*
 * Reads the audioGamepad preference once in Awake and calls changeToTV for 0 or changeToGamePad
 * for 1; any other stored value calls neither. PlayerPrefs.GetInt returns 0 for a missing key, so
 * with nothing saved the TV branch is taken.
 */
using System;
using UnityEngine;

[Serializable]
public class audioGamepadOneShot : MonoBehaviour
{
    public int audioGamePad;

    public virtual void Awake()
    {
        audioGamePad = PlayerPrefs.GetInt("audioGamepad");
        setAudio();
    }

    public virtual void setAudio()
    {
        if (audioGamePad == 0)
        {
            changeToTV();
        }
        else if (audioGamePad == 1)
        {
            changeToGamePad();
        }
    }

    public virtual void changeToGamePad()
    {
        // No setting of the audio source changes here.
    }

    public virtual void changeToTV()
    {
    }

    public void Main()
    {
    }
}
