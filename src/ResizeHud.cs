/*
 * Adds offsets to this object's local position and scale once, in Awake, and picks which offsets
 * to use by comparing Screen.width with fixed pixel widths. Three separate if tests run in order,
 * so a width can match none, one or more of them. The offsets from each group that matches are
 * added together. The changed flag is set at the end, so another Awake on a component whose
 * changed is already true does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ResizeHud : MonoBehaviour
{
    public float ipadX;

    public float ipadY;

    public float ipone6PlusX;

    public float ipone6PlusY;

    public float iPhoneX;

    public float iPhoneY;

    public float ipadMoveX;

    public float ipadMoveY;

    public float ipone6PlusMoveX;

    public float ipone6PlusMoveY;

    public float iPhoneMoveX;

    public float iPhoneMoveY;

    /// <summary>
    /// Stops the offsets being added twice. Because it is public and serialized, a value of true
    /// saved on the component skips the resize altogether.
    /// </summary>
    public bool changed;

    public virtual void Awake()
    {
        if (!changed)
        {
            Debug.Log("UI resize called");
            // Offsets are added, not assigned: with localPosition.x at 10 and ipadMoveX at -2, x
            // becomes 8. The z of both vectors is left as it was.
            if (Screen.width == 1024 || Screen.width == 2048 || Screen.width == 1600 || Screen.width == 1280 || Screen.width == 1400)
            {
                transform.localPosition = new Vector3(
                    transform.localPosition.x + ipadMoveX,
                    transform.localPosition.y + ipadMoveY,
                    transform.localPosition.z);
                transform.localScale = new Vector3(
                    transform.localScale.x + ipadX,
                    transform.localScale.y + ipadY,
                    transform.localScale.z);
            }
            // A width of 1280 passes this test and the previous one, so both groups of offsets are
            // added.
            if (Screen.width == 1920 || Screen.width == 1280)
            {
                transform.localPosition = new Vector3(
                    transform.localPosition.x + ipone6PlusMoveX,
                    transform.localPosition.y + ipone6PlusMoveY,
                    transform.localPosition.z);
                transform.localScale = new Vector3(
                    transform.localScale.x + ipone6PlusX,
                    transform.localScale.y + ipone6PlusY,
                    transform.localScale.z);
            }
            if (Screen.width == 1334 || Screen.width == 1136)
            {
                transform.localPosition = new Vector3(
                    transform.localPosition.x + iPhoneMoveX,
                    transform.localPosition.y + iPhoneMoveY,
                    transform.localPosition.z);
                transform.localScale = new Vector3(
                    transform.localScale.x + iPhoneX,
                    transform.localScale.y + iPhoneY,
                    transform.localScale.z);
            }
            changed = true;
        }
    }

    public void Main()
    {
    }

    public ResizeHud()
    {
    }
}
