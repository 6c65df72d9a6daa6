// Stand-in for the Unity engine (UnityEngine): the scene's objects, components and transforms,
// with only the members that src/, the example and the tests call. Not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Casting to GameObject throws for a component, whereas Unity's Instantiate also
            // accepts a component, clones its GameObject and returns the copied component.
            GameObject copy = ((GameObject)original).Copy(original.name + "(Clone)", null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Done at the end of the frame (or of the trigger call), with all its children.</summary>
        public static void Destroy(Object obj)
        {
            // Passing a component here throws on the cast, whereas Unity's Destroy removes just
            // that component.
            Engine.doomed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            Engine.kept.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool dead;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        internal bool live => !dead && activeSelf && (transform.parent == null || transform.parent.gameObject.live);

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake and OnEnable wait for the next Engine.RunFrame here, whereas Unity calls them
            // inside AddComponent when the object is active.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>Behaviours that have had Awake get OnEnable or OnDisable; going inactive stops their coroutines.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Only this object's own behaviours hear OnEnable or OnDisable here, whereas in Unity
            // the behaviours of its children also get OnDisable when a parent is deactivated.
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.awoken))
            {
                if (!value) behaviour.routines.Clear();
                behaviour.Receive(value ? "OnEnable" : "OnDisable", null);
            }
        }

        public void SetActiveRecursively(bool state)
        {
            SetActive(state);
            foreach (Transform child in transform) child.gameObject.SetActiveRecursively(state);
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only, whereas Unity's Find also takes a path through parents
            // separated by slashes.
            return Engine.objects.Find(o => o.name == name && o.live);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Require(Deliver(methodName, value), methodName, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName)
        {
            Require(Broadcast(methodName), methodName, SendMessageOptions.RequireReceiver);
        }

        int Broadcast(string methodName)
        {
            int count = Deliver(methodName, null);
            foreach (Transform child in transform) count += child.gameObject.Broadcast(methodName);
            return count;
        }

        static void Require(int receivers, string methodName, SendMessageOptions options)
        {
            if (receivers == 0 && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Calls the method on each behaviour that has it; returns how many had it.</summary>
        internal int Deliver(string methodName, object value)
        {
            return behaviours.Count(b => b.Receive(methodName, value));
        }

        internal MonoBehaviour[] behaviours => components.OfType<MonoBehaviour>().ToArray();

        internal GameObject Copy(string copyName, Transform parent)
        {
            GameObject copy = new GameObject(copyName);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.rotation = transform.rotation;
            foreach (Component component in components.Where(c => !(c is Transform))) copy.components.Add(component.CopyTo(copy));
            foreach (Transform child in transform) child.gameObject.Copy(child.gameObject.name, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>A parent's position carries its children; its rotation and scale do not.</summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 up => rotation * new Vector3(0, 1, 0);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>Degrees around the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        /// <summary>The direct children.</summary>
        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
