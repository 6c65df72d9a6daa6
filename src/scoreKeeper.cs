using System;
using UnityEngine;

[Serializable]
public class scoreKeeper : MonoBehaviour
{
    public int score;

    public virtual void blockPoint20()
    {
        score = score + 20;
    }

    /// <summary>
    /// Sent when the player reaches the goal: stores the score so that it outlasts the level.
    /// </summary>
    public virtual void beatLevelScoreKeeper()
    {
        PlayerPrefs.SetInt("score", score);
    }

    public scoreKeeper()
    {
        score = 0;
    }

    public void Main()
    {
    }
}
