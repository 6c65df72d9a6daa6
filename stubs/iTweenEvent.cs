// Stand-in for iTween's iTweenEvent, the visual editor's tween component: the motion is art, so it
// keeps only that the tween was played. Not iTween's own code.
using System.Linq;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
    public string tweenName;
    public bool played;

    public static iTweenEvent GetEvent(GameObject obj, string name)
    {
        return obj.components.OfType<iTweenEvent>().FirstOrDefault(e => e.tweenName == name);
    }

    public void Play()
    {
        played = true;
    }
}
