/*
 * Reads one command per line in the form Type.Method followed by space-separated arguments, runs
 * it by reflection and echoes it with its result or error. Run finds the method and its target,
 * and Argument turns each word into the type its parameter needs. Frame compares the scene with
 * the snapshot held in screen, so only differences are printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: builds the scene, delivers the typed commands, runs a frame after each and prints what changed.
public static class Program
{
    /// <summary>
    /// Last printed snapshot, mapping each object key to its printed line; Frame replaces it after
    /// every comparison.
    /// </summary>
    static Dictionary<string, string> screen = new Dictionary<string, string>();

    public static void Main()
    {
        XmasScene.Build();
        Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                object result = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                if (result != null)
                {
                    Console.WriteLine("= " + (result is UnityEngine.Object obj ? obj.name : result));
                }
            }
            catch (Exception e)
            {
                // Invoke wraps exceptions thrown inside the called method, so the inner message is
                // shown when there is one.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            Frame();
        }
        Engine.Quit();
    }

    static object Run(string[] words)
    {
        string[] name = words[0].Split('.');
        Type type = typeof(Player).Assembly.GetType(name[0]) ?? throw new Exception("no type " + name[0]);
        MethodInfo method = type.GetMethod(name[1]) ?? throw new Exception("no method " + words[0]);
        // Instance methods run on the first component of that type among the engine's objects. If
        // there is none, the static Instance property is used, which FlattenHierarchy finds on the
        // generic singleton base class.
        object target = method.IsStatic ? null : Engine.Objects.Select(go => go.GetComponent(type)).FirstOrDefault(component => component != null)
            ?? type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        // Each parameter takes the next word in order, so "Player.gainGameCoin 5" passes 5;
        // parameters beyond the given words receive null.
        return method.Invoke(target, method.GetParameters().Select((p, i) => Argument(p.ParameterType, i + 1 < words.Length ? words[i + 1] : null)).ToArray());
    }

    static object Argument(Type type, string word)
    {
        if (type == typeof(AnimationEvent))
        {
            return null;
        }
        if (type.IsPrimitive)
        {
            return Convert.ChangeType(word, type);
        }
        // Non-primitive arguments are comma-separated numbers: "1,2,3" is a Vector3, "2,3" is the
        // tile at column 2, row 3, and "1,1,0" is the existing decoration key with those
        // coordinates. A missing match makes First throw.
        float[] n = word.Split(',').Select(float.Parse).ToArray();
        if (type == typeof(Vector3))
        {
            return new Vector3(n[0], n[1], n[2]);
        }
        if (type == typeof(TileGround))
        {
            return UIManager.Instance.worldMapGrid.tiles.First(tile => tile.x == n[0] && tile.y == n[1]);
        }
        if (type == typeof(CustomVector3))
        {
            return Player.Instance._playerData.Decorations.Keys.First(key => key.x == n[0] && key.y == n[1] && key.z == n[2]);
        }
        throw new Exception("no argument of type " + type.Name);
    }

    // One frame, then a line for each active object whose text, sprite or position changed, and for each that went away.
    static void Frame()
    {
        Engine.Frame();
        Dictionary<string, string> now = new Dictionary<string, string>();
        foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy))
        {
            string path = go.name;
            for (Transform parent = go.transform.parent; parent != null; parent = parent.parent)
            {
                path = parent.gameObject.name + "/" + path;
            }
            string key = path;
            // Objects sharing a path are told apart by enumeration order, so the second
            // "Canvas/Icon" becomes "Canvas/Icon #2" and a reorder can show up as changes.
            for (int i = 2; now.ContainsKey(key); i++)
            {
                key = path + " #" + i;
            }
            Vector3 p = go.transform.position;
            // Position is shown only when it is not exactly the origin; an Image without a sprite
            // prints as [].
            now[key] = key + (go.GetComponent<Text>() is Text text ? " \"" + text.text + "\"" : "")
                + (go.GetComponent<Image>() is Image image ? " [" + image.sprite?.name + "]" : "")
                + (p.x != 0 || p.y != 0 || p.z != 0 ? $" at ({p.x}, {p.y}, {p.z})" : "");
        }
        foreach (KeyValuePair<string, string> pair in now.Where(pair => !screen.TryGetValue(pair.Key, out string old) || old != pair.Value))
        {
            Console.WriteLine(pair.Value);
        }
        foreach (string gone in screen.Keys.Where(key => !now.ContainsKey(key)))
        {
            Console.WriteLine("gone: " + gone);
        }
        screen = now;
    }
}
