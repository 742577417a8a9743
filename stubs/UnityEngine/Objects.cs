// Stand-in for the engine (UnityEngine): objects, components and behaviours, as the game's scripts
// use them. A plain stand-in that lets the scripts run; PlayerLoop.cs sends them their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's objects for the scripts: each new GameObject adds itself to
    /// PlayerLoop.Objects with a Transform as its first component, and lookups, activation changes,
    /// messages and coroutines are handed on to PlayerLoop.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString()
        {
            return name;
        }

        /// <summary>The first component of that type on an active object of the scene, or null.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in PlayerLoop.Objects)
                if (go.activeSelf)
                    foreach (var component in go.components)
                        if (type.IsInstanceOfType(component))
                            return component;
            return null;
        }

        /// <summary>A new object named after the original with "(Clone)", placed as given.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Unlike Unity, which clones the original with all its components and children, this
            // stub makes a new object that copies only the name and has nothing but a Transform.
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (original is GameObject ? copy : (Object)copy.transform) as T;
        }

        /// <summary>Destroys the game object at the end of the frame, or t scaled seconds later.</summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            PlayerLoop.Destroy(obj, t);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.Objects.Add(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            if (value)
                PlayerLoop.Enable(this);
            else
                PlayerLoop.Disable(this);
        }

        /// <summary>Calls the method on each component of this active object that has it.</summary>
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            var received = false;
            if (activeSelf)
                foreach (var component in components.ToArray())
                    received |= PlayerLoop.Send(component, methodName);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)PlayerLoop.Find(GetType(), methodName).Invoke(this, null));
        }

        public void StopAllCoroutines()
        {
            PlayerLoop.StopCoroutines(this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = eulerAngles }; }
            set { eulerAngles = value.eulerAngles; }
        }

        /// <summary>Turns to face the target: yaw about y, then pitch about x, in degrees.</summary>
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            if (dx == 0 && dy == 0 && dz == 0)
                return;
            var yaw = Math.Atan2(dx, dz) * 180 / Math.PI;
            var pitch = -Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI;
            eulerAngles = new Vector3((float)((pitch + 360) % 360), (float)((yaw + 360) % 360), 0);
        }
    }
}
