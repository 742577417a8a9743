// Stand-in for the engine (UnityEngine): time, saved preferences, the log, input, the cursor, the
// network state, animation and audio, colliders and the attributes the scripts use. A plain
// stand-in: it renders and plays nothing, and reports what it would play.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>The last frame's length times timeScale.</summary>
        public static float deltaTime;

        /// <summary>Scaled seconds since the start.</summary>
        public static float time;
    }

    /// <summary>Saved preferences, kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>(StringComparer.Ordinal);

        /// <summary>What is saved, for the example's `prefs`; not part of the engine's API.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All { get { return saved; } }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            saved[key] = value;
        }

        public static void DeleteKey(string key)
        {
            saved.Remove(key);
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }

        public static void Save()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>From this machine's own network state.</summary>
        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    public enum KeyCode
    {
        None,
        Escape,
        L
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return PlayerLoop.keysDown.Contains(key);
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    /// <summary>Nothing animates here, so a parameter changes nothing.</summary>
    public class Animator : Component
    {
        public void SetBool(string name, bool value)
        {
        }
    }

    public class Animation : Component
    {
        string playing;

        /// <summary>Reports the clip when it starts; a clip already playing goes on.</summary>
        public bool Play(string animation)
        {
            if (playing != animation)
                Debug.Log(name + " plays " + animation);
            playing = animation;
            return true;
        }

        void OnDisable()
        {
            playing = null;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log(name + " plays " + clip.name);
        }
    }

    public class Sprite : Object
    {
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius;
    }

    public class Rigidbody : Component
    {
    }

    /// <summary>Editor drawing: does nothing here.</summary>
    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius)
        {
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

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }
}
