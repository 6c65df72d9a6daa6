// Stand-in for the Unity engine (UnityEngine): the built-in components and static services that
// src/, the example and the tests call. Art, sound, particles and physics are not rebuilt: each keeps
// what was asked of it. Not Unity's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Clips are art: this keeps which clips play. Play and CrossFade stop the other clips of
    /// the same layer; Blend adds one.</summary>
    public class Animation : Component
    {
        public WrapMode wrapMode;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
                return state;
            }
        }

        public void Play(string animation)
        {
            AnimationState state = this[animation];
            foreach (AnimationState other in states.Values)
                if (other.layer == state.layer) other.playing = false;
            state.playing = true;
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void Blend(string animation)
        {
            this[animation].playing = true;
        }

        public bool IsPlaying(string animation)
        {
            return this[animation].playing;
        }
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1;
        public float time;
        internal bool playing;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>Moved by a script that is not in these files: the host sets velocity and isGrounded.</summary>
    public class CharacterController : Collider
    {
        public Vector3 velocity;
        public bool isGrounded;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Editor only: prints what it would draw.</summary>
    public static class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name)
        {
            Console.WriteLine("Gizmo icon " + name + " at " + center);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>The last URL opened; there is no browser.</summary>
        public static string openedURL { get; private set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("Open URL: " + url);
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the level, then sends
        /// OnLevelWasLoaded(level) to every behaviour.</summary>
        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }
    }
}
