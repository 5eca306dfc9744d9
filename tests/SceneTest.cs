/*
 * Gives every scene test its setup and teardown, plus helpers. The helpers find components by type
 * or objects by name, read and change item counts, locate tiles, add monsters and capture console
 * output. Start is shared with restarts, so it does not touch the record folder.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs in a fresh scene built by the example, with an empty record folder.
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        // A new temporary folder means no record file exists yet, so the player starts from
        // defaults.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Start();
    }

    public void Dispose() => Engine.Unload();

    protected static void Start()
    {
        XmasScene.Build();
        Engine.Frame();
    }

    /// <summary>
    /// Returns the first matching component in engine object order; First throws if there is none.
    /// </summary>
    protected static T Find<T>() where T : Component => Engine.Objects.Select(go => go.GetComponent<T>()).First(component => component != null);

    protected static GameObject[] Named(string name) => Engine.Objects.Where(go => go.name == name).ToArray();

    protected static PlayerData Data => Player.Instance._playerData;

    protected static int Quantity(int itemID) => ItemBagManager.Instance.CheckItemQuantity(itemID);

    protected static void Give(int itemID, int quantity) => ItemBagManager.Instance.UpdateBag(itemID, quantity);

    /// <summary>
    /// List.Find returns null when no tile has these coordinates.
    /// </summary>
    protected static TileGround Tile(int x, int y) => UIManager.Instance.worldMapGrid.tiles.Find(tile => tile.x == x && tile.y == y);

    protected static GameObject AddMonster(TileGround tile)
    {
        // Always monster 101. The returned view is the last object with that clone name, which is
        // taken to be the one just created.
        MonsterData monster = MonsterData.CreateWithID(101, tile);
        tile._TileGroundData._monsters.Add(monster);
        MonsterViewManager.Instance.CreateSearchResultViewByData(monster);
        return Named("101(Clone)").Last();
    }

    // What the action writes to the log and the error log.
    protected static string Log(Action action)
    {
        TextWriter output = Console.Out, error = Console.Error;
        StringWriter log = new StringWriter();
        // Both streams go to one writer, so messages keep their order; the originals are restored
        // after the action.
        Console.SetOut(log);
        Console.SetError(log);
        action();
        Console.SetOut(output);
        Console.SetError(error);
        return log.ToString();
    }
}
