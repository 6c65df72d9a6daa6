// Stand-in for the Unity engine (UnityEngine): behaviours, coroutines, and the player loop, trigger
// contacts and level loading that Unity runs. The host (example/, tests/) calls Engine; scenes are
// not written, so each level is code the host registers. Not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        internal List<Coroutine> routines = new List<Coroutine>();

        /// <summary>Runs to the first yield at once; the rest runs in the frames when it is due.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step()) routines.Add(coroutine);
            return coroutine;
        }

        /// <summary>Calls the method of that name, public or not, if there is one; one that returns
        /// IEnumerator runs as a coroutine of this behaviour.</summary>
        internal bool Receive(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
            if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
                StartCoroutine(routine);
            return true;
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            copy.routines = new List<Coroutine>();
            return copy;
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        int frame;
        float wakeTime;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal bool due => Engine.frameCount > frame && Time.time >= wakeTime;

        /// <summary>Runs to the next yield; false when the routine has ended.</summary>
        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            frame = Engine.frameCount;
            wakeTime = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<GameObject> kept = new List<GameObject>();
        static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
        internal static int frameCount;

        /// <summary>Adds the next level: its name, and the code that builds it.</summary>
        public static void AddLevel(string name, Action build)
        {
            levels.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>One frame: Awake and OnEnable of new behaviours, then Start, Update, the coroutines
        /// that are due, and the destroys. Inactive objects get none of it.</summary>
        public static void RunFrame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour[] all = objects.SelectMany(o => o.behaviours).ToArray();
            foreach (MonoBehaviour behaviour in all.Where(b => !b.awoken && b.gameObject.live))
            {
                behaviour.awoken = true;
                behaviour.Receive("Awake", null);
                behaviour.Receive("OnEnable", null);
            }
            foreach (MonoBehaviour behaviour in all.Where(b => b.awoken && !b.started && b.gameObject.live))
            {
                behaviour.started = true;
                behaviour.Receive("Start", null);
            }
            foreach (MonoBehaviour behaviour in all.Where(b => b.started && b.gameObject.live))
                behaviour.Receive("Update", null);
            foreach (MonoBehaviour behaviour in all)
                foreach (Coroutine coroutine in behaviour.routines.ToArray())
                    if (behaviour.gameObject.live && behaviour.routines.Contains(coroutine) && coroutine.due && !coroutine.Step())
                        behaviour.routines.Remove(coroutine);
            Sweep();
        }

        /// <summary>A contact from Unity's physics: message is "OnTriggerEnter" or "OnTriggerExit", sent
        /// to the behaviours of obj while it is active and its Collider enabled.</summary>
        public static void Trigger(string message, GameObject obj, Collider other)
        {
            Collider collider = obj.GetComponent<Collider>();
            if (obj.live && collider != null && collider.enabled) obj.Deliver(message, other);
            Sweep();
        }

        /// <summary>Starts a scene anew: for the tests.</summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            kept.Clear();
            levels.Clear();
            PlayerPrefs.values.Clear();
            Time.time = 0;
            Application.loadedLevel = 0;
        }

        internal static void Load(int level)
        {
            foreach (GameObject obj in objects.Where(o => o.transform.parent == null && !kept.Contains(o)).ToArray()) Remove(obj);
            Application.loadedLevel = level;
            Application.loadedLevelName = levels[level].Key;
            levels[level].Value();
            foreach (GameObject obj in objects.ToArray()) obj.Deliver("OnLevelWasLoaded", level);
        }

        static void Sweep()
        {
            foreach (GameObject obj in doomed.ToArray()) Remove(obj);
            doomed.Clear();
        }

        static void Remove(GameObject obj)
        {
            obj.dead = true;
            objects.Remove(obj);
            foreach (Transform child in obj.transform) Remove(child.gameObject);
        }
    }
}
