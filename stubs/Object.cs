// A plain stand-in for the Unity engine (UnityEngine), written from its callers: Unity cannot run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Dead(Object obj) => obj is null || obj.destroyed;

        public static bool operator ==(Object a, Object b) => a is null || b is null ? Dead(a) && Dead(b) : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = Copy(original, new Dictionary<Object, Object>());
            copy.name += "(Clone)";
            copy.transform.parent = parent;
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = Instantiate(original, parent);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Copies the object, its components and its children; fields that point inside the original point into the copy.
        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components.Skip(1))
            {
                // Copied components get no Awake here, unlike Unity's Instantiate, which awakes
                // the clone's active components.
                Component added = (Component)Activator.CreateInstance(component.GetType());
                added.gameObject = copy;
                copy.components.Add(added);
                map[component] = added;
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, map).transform.parent = copy.transform;
            }
            foreach (Component component in original.components.Skip(1))
            {
                for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(component);
                        field.SetValue(map[component], value is Object obj && map.ContainsKey(obj) ? map[obj] : value);
                    }
                }
            }
            return copy;
        }

        /// <summary>
        /// Destruction happens at once here, while Unity waits until the end of the frame; a
        /// destroyed component also stays in its object's list, while Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                go.transform.parent = null;
                Engine.Objects.Remove(go);
                go.components.ForEach(component => component.destroyed = true);
            }
            obj.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }
}
