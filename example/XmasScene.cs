/*
 * Builds the scene in code: a camera, a 5 by 5 tile map, a canvas of UI screens and the manager
 * objects. Child makes a named child object holding one new component. Fill gives each still-empty
 * public GameObject, Transform or component field a new child, recursing into the components it
 * adds, and keeps fields that were set before it ran. Each screen is filled, then hidden, and
 * UIManager's controller list holds only the pop-up and settings screens, so its tag lookup can
 * find just those two.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The scene's part: the objects that Unity's scene would hold, wired as its inspector would.
public static class XmasScene
{
    public static void Build()
    {
        Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.pixelWidth = 1280;
        camera.pixelHeight = 720;
        camera.orthographicSize = 5;

        WorldMapGrid map = new GameObject("WorldMapGrid").AddComponent<WorldMapGrid>();
        for (int x = 0; x < 5; x++)
        {
            for (int y = 0; y < 5; y++)
            {
                TileGround tile = Child<TileGround>(map.gameObject, "Tile" + x + "_" + y);
                tile.x = x;
                tile.y = y;
                // Odd columns sit half a row higher: tile (1,0) is placed at (1.49, 0.855) and
                // tile (2,1) at (2.98, 1.71).
                tile.transform.position = new Vector3(x * 1.49f, y * 1.71f + x % 2 * 0.855f, 0);
                Fill(tile);
                tile.grid.SetActive(false);
                map.tiles.Add(tile);
            }
        }

        GameObject canvas = new GameObject("Canvas");
        UIManager ui = Child<UIManager>(canvas, "UIManager");
        // Set before Fill, so Fill finds the field already holding a value and adds no second map
        // under the UI.
        ui.worldMapGrid = map;
        Fill(ui);

        UICombinePanel combine = Child<UICombinePanel>(canvas, "UICombinePanel");
        GameObject templates = new GameObject("Templates");
        templates.transform.parent = canvas.transform;
        // The template holder is inactive, so nothing under it is active in the hierarchy.
        templates.SetActive(false);
        combine.gradientPrefab = Fill(Child<UICombineObject>(templates, "Gradient")).gameObject;

        UIDailyRewards daily = Child<UIDailyRewards>(canvas, "UIDailyRewards");
        // Fill skips fields that are neither GameObjects nor components, so this list is built by
        // hand.
        daily.RewardsIcons = new List<Image>();
        for (int i = 0; i < 5; i++)
        {
            daily.RewardsIcons.Add(Child<Image>(daily.gameObject, "RewardsIcon" + i));
        }

        UIInformation information = Child<UIInformation>(canvas, "UIInformation");
        UIXmas xmas = Child<UIXmas>(canvas, "UIXmas");
        TextPopUp popup = Child<TextPopUp>(canvas, "TextPopUp");
        popup.UITag = UITAG.TextPopUp;
        UISetting setting = Child<UISetting>(canvas, "UISetting");
        setting.UITag = UITAG.Setting;
        ui.UIControllers = new List<BasicUIController> { popup, setting };

        foreach (BasicUIController screen in new BasicUIController[] { combine, daily, information, xmas, popup, setting })
        {
            Fill(screen);
            screen.gameObject.SetActive(false);
        }
        // Set after Fill, which gave any unset pageview field its object; 1280 matches the
        // camera's pixel width.
        information.pageview.pageWidth = 1280;
        xmas.pageview.pageWidth = 1280;

        new GameObject("DecorationViewManager").AddComponent<DecorationViewManager>();
        new GameObject("MonsterViewManager").AddComponent<MonsterViewManager>();
        new GameObject("Elf").AddComponent<ElfObject>();

        GameObject gameManager = new GameObject("GameManager");
        gameManager.AddComponent<TableManager>();
        gameManager.AddComponent<Player>();
    }

    /// <summary>
    /// The child is parented before its component is added, so the component's Awake already sees
    /// its parent.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child.AddComponent<T>();
    }

    // Fills each empty public field that is a GameObject, a Transform or a component with a new child named after it.
    static T Fill<T>(T owner) where T : Component
    {
        foreach (FieldInfo field in owner.GetType().GetFields())
        {
            Type type = field.FieldType;
            // && binds tighter than ||, so a field is skipped when it already holds a value or
            // when its type is neither a component nor GameObject.
            if (field.GetValue(owner) != null || !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                continue;
            }
            GameObject child = new GameObject(field.Name);
            child.transform.parent = owner.transform;
            // A Transform field takes the child's own transform; any other component type is added
            // and then filled in turn.
            field.SetValue(owner, type == typeof(GameObject) ? child : type == typeof(Transform) ? child.transform : Fill(child.AddComponent(type)));
        }
        return owner;
    }
}
