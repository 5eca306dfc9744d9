/*
 * Singleton for the home screen: it finds registered controllers by tag, shows or hides the three
 * bars, and spawns coin or energy effects under its own object.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIManager : Singleton<UIManager>
{
    public WorldMapGrid worldMapGrid;
    public List<BasicUIController> UIControllers;
    public GameObject TopBar;
    public GameObject BottomBar;
    public GameObject SideBar;

    public T GetUIController<T>(UITAG tag) where T : BasicUIController
    {
        // Find gives null when no controller has the tag, and the cast throws when the controller
        // found is not a T.
        return (T)UIControllers.Find(controller => controller.UITag == tag);
    }

    public void HideHomeScreen(bool hideTop, bool hideBottom, bool hideSide)
    {
        // A true argument hides its bar, so each bar takes the negated flag.
        TopBar.SetActive(!hideTop);
        BottomBar.SetActive(!hideBottom);
        SideBar.SetActive(!hideSide);
    }

    public void PlayCoinEffect(Vector3 position, int count)
    {
        PlayEffect("Effect/Coin", position, count);
    }

    public void PlayEnergyEffect(Vector3 position, int count)
    {
        PlayEffect("Effect/Energy", position, count);
    }

    /// <summary>
    /// Loads the prefab once and makes count copies at the same position; a count of zero or less
    /// makes none.
    /// </summary>
    void PlayEffect(string path, Vector3 position, int count)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        for (int i = 0; i < count; i++)
        {
            Instantiate(prefab, position, Quaternion.identity, transform);
        }
    }
}
