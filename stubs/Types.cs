// A plain stand-in for the Unity engine (UnityEngine), written from its callers: Unity cannot run here.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    // No rotation maths here.
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);

        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// NextDouble never reaches 1, while Unity's value can be 1.0.
        /// </summary>
        public static float value => (float)random.NextDouble();

        public static void InitState(int seed) => random = new System.Random(seed);
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are ignored, and StartCoroutine here runs straight through, so a wait takes
        /// no time.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class AnimationEvent
    {
    }

    public static class Application
    {
        /// <summary>
        /// A fixed folder under local application data; Unity's path depends on the platform and
        /// the project settings.
        /// </summary>
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MonsterIsland");
    }

    /// <summary>
    /// Only two languages exist here, so Enum.Parse fails on any other name that Unity would
    /// accept.
    /// </summary>
    public enum SystemLanguage
    {
        English,
        ChineseTraditional,
    }

    public class Camera : Behaviour
    {
        public int pixelWidth;
        public int pixelHeight;
        public float orthographicSize;

        /// <summary>
        /// Gives the first camera on an active object; Unity's needs the MainCamera tag.
        /// </summary>
        public static Camera main => FindObjectOfType<Camera>();

        // Orthographic: the position relative to the camera over the view's size, plus one half.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 relative = position + transform.position * -1f;
            float height = orthographicSize * 2;
            return new Vector3(relative.x / (height * pixelWidth / pixelHeight) + 0.5f, relative.y / height + 0.5f, relative.z);
        }
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    // Reads the Resources folder beside the build's output: .png a Sprite, .csv a TextAsset,
    // .prefab a GameObject whose file lists the class names of its components, one a line.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string name = Path.GetFileName(path);
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path) + (typeof(T) == typeof(Sprite) ? ".png" : typeof(T) == typeof(TextAsset) ? ".csv" : ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            if (typeof(T) == typeof(Sprite))
            {
                return new Sprite { name = name } as T;
            }
            if (typeof(T) == typeof(TextAsset))
            {
                return new TextAsset { name = name, text = File.ReadAllText(file) } as T;
            }
            GameObject prefab = new GameObject(name);
            Engine.Objects.Remove(prefab);
            foreach (string component in File.ReadAllLines(file).Where(line => line.Trim() != string.Empty))
            {
                prefab.AddComponent(Type.GetType(component.Trim()));
            }
            return prefab as T;
        }
    }
}
