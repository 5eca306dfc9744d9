// A plain stand-in for the Unity engine (UnityEngine), written from its callers: Unity cannot run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag is set here; Unity also calls OnEnable or OnDisable, and this stub calls
        /// neither.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake is sent at once even on an inactive object, unlike Unity, which waits until
            // the object is active.
            component.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Waits are not timed here: the routine runs to its end at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public Transform parent
        {
            get => parentTransform;
            // The local position is kept, so the world position moves; Unity's parent setter keeps
            // the world position instead.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Parent position plus local position only; Unity also applies the parents' rotation
            // and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value + parent.position * -1f;
        }
    }

    // The engine's own part: the scene's objects, one frame, quit and unloading the scene.
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();

        public static void Frame() => Send("Update");

        public static void Quit() => Send("OnApplicationQuit");

        static void Send(string message)
        {
            foreach (GameObject go in Objects.Where(go => go.activeInHierarchy).ToArray())
            {
                foreach (Behaviour behaviour in go.components.OfType<Behaviour>().Where(b => b.enabled).ToArray())
                {
                    behaviour.Send(message);
                }
            }
        }

        public static void Unload()
        {
            Objects.ToList().ForEach(Object.Destroy);
        }
    }
}
