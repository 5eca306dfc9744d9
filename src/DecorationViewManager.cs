/*
 * Keeps scene objects in step with the player's saved decorations, which are keyed by position.
 * Placing a decoration adds an entry to player data and sets a dirty flag, and Update rebuilds the
 * view on the next frame by creating objects for keys not yet shown and destroying objects whose
 * keys have left the data. Time-limited items past their expiry load an alternate prefab with a
 * "G" suffix. Recycling removes an entry and grants a random reward, and reviving replaces an
 * entry with a monster on a tile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DecorationViewManager : Singleton<DecorationViewManager>
{
    /// <summary>
    /// Maps each decoration position to the view object created for it, using the same keys as the
    /// player's Decorations dictionary so SyncViewAndData can compare the two.
    /// </summary>
    Dictionary<CustomVector3, GameObject> objectList = new Dictionary<CustomVector3, GameObject>();

    bool DecorationDirtyFlag;

    int CurrentDecorationID;
    
    public void UpdateNormalView()
    {
        foreach (KeyValuePair<CustomVector3, DecorationItem> kvp in Player.Instance._playerData.Decorations)
        {
            // Positions that already have a view are skipped, so a decoration that expires while
            // shown keeps its current prefab until its view is destroyed and recreated.
            if (CheckIfExist(kvp.Key))
            {
                continue;
            }

            ItemTableData itemdata = TableManager.Instance._ItemTable[kvp.Value.ItemID];

            if (!kvp.Value.IsTimeLimit)
            {
                CreateViewObject(kvp, itemdata, false);
            }
            else if (kvp.Value.IsTimeLimit)
            {
                DateTime expireTime = kvp.Value.CreateTime.Add(kvp.Value.LastTime);
                // Expiry is CreateTime plus LastTime; at or before that instant the normal prefab
                // is used, after it the "G" variant. For example, an item placed with a 3-day
                // LastTime loads the variant on the fourth day.
                if (DateTime.Now.CompareTo(expireTime) <= 0)
                {
                    CreateViewObject(kvp, itemdata, false);
                }
                else
                {
                    CreateViewObject(kvp, itemdata, true);
                }
            }
        }

        SyncViewAndData();
    }

    public bool CheckIfExist(CustomVector3 input)
    {
        bool isExist = false;
        // Matches keys with the CustomVector3 == operator rather than the dictionary's own key
        // lookup.
        foreach (KeyValuePair<CustomVector3, GameObject> kvp in objectList)
        {
            if (input == kvp.Key)
            {
                isExist = true;
                break;
            }
        }
        return isExist;
    }

    public void SyncViewAndData()
    {
        // Keys are collected first and removed after the loop, because removing from objectList
        // while enumerating it would throw.
        List<CustomVector3> removeList = new List<CustomVector3>();
        foreach (KeyValuePair<CustomVector3, GameObject> kvp in objectList)
        {
            if (!Player.Instance._playerData.Decorations.ContainsKey(kvp.Key))
            {
                Destroy(kvp.Value);
                removeList.Add(kvp.Key);
            }
        }

        for (int i = 0; i < removeList.Count; i++)
        {
            objectList.Remove(removeList[i]);
        }
    }

    public void SetDecorationViewDirty()
    {
        DecorationDirtyFlag = true;
    }

    public void OnDrawDecoration(int itemID)
    {
        CurrentDecorationID = itemID;
        string desc = TableManager.Instance._LocalizationTextTable[2133].textDic[Player.Instance._CurrentLanguage];
        UIManager.Instance.GetUIController<TextPopUp>(UITAG.TextPopUp).show(desc, YesForDecoration, null, true, false, true);
    }

    public void YesForDecoration() // 確認放置
    {
        // Enters decoration placement mode and turns off monster touch colliders before showing
        // the grid around the camera.
        GameController.Instance.CurrentControlState = ControlState.ECS_DecorationObject;
        MonsterViewManager.Instance.SetMonsterTouchColliderEnable(false);

        // The camera position is divided by these factors and truncated toward zero to get the
        // grid cell passed to DisplayVisibleGrid.
        int x = (int)(Camera.main.transform.position.x / 1.49f);
        int y = (int)(Camera.main.transform.position.y / 1.71f);

        UIManager.Instance.worldMapGrid.DisplayVisibleGrid(x, y, true);
        UIManager.Instance.HideHomeScreen(true, false, true);
    }

    public void PutDecorationObject(Vector3 position)
    {
        // Uses CurrentDecorationID set by OnDrawDecoration, so that must run first. LastingTime
        // counts days: a value of 2 gives a 2-day TimeSpan, and 0 or less means no time limit.
        TimeSpan lastTime = default(TimeSpan); 
        bool isTimeLimit = false;

        AnalyticsManager.Instance.LogEvent(AnalyticsEventCategory.Xmas, "DecorationObject", string.Empty, 0L);

        ItemTableData itemdata = TableManager.Instance._ItemTable[CurrentDecorationID];
        CustomVector3 vec = new CustomVector3(position.x, position.y, position.z);

        if (itemdata.LastingTime > 0)
        {
            lastTime = new TimeSpan(itemdata.LastingTime, 0, 0, 0);
            isTimeLimit = true;
        }
        // Dictionary.Add throws if a decoration already sits at this exact position, and in that
        // case the bag is not decremented.
        Player.Instance._playerData.Decorations.Add(vec, new DecorationItem(CurrentDecorationID, vec, isTimeLimit, lastTime, DateTime.Now));
        ItemBagManager.Instance.UpdateBag(CurrentDecorationID, -1);

        // The view is not built here; Update picks up the flag on the next frame.
        DecorationDirtyFlag = true;
    }

    private void Update()
    {
        // Any number of changes made in one frame lead to a single rebuild.
        if (DecorationDirtyFlag)
        {
            UpdateNormalView();
            DecorationDirtyFlag = false;
        }
    }

    public void CreateViewObject(KeyValuePair<CustomVector3, DecorationItem> kvp, ItemTableData data, bool isDecline)
    {
        string declineString = string.Empty;
        if (isDecline)
        {
            declineString += "G";
        }

        GameObject target = Resources.Load<GameObject>(GlobalDefine.Instance.DecorationPrefabPath + data.PrefabName + declineString);
        // The object is created as a child of this manager and then moved to the saved world
        // position.
        GameObject viewObject = Instantiate(target, gameObject.transform.position, gameObject.transform.rotation, gameObject.transform);

        viewObject.transform.position = new Vector3(kvp.Key.x, kvp.Key.y, kvp.Key.z);

        // Add throws on a duplicate key, which UpdateNormalView avoids by checking CheckIfExist
        // before calling.
        objectList.Add(kvp.Key, viewObject);
    }

    public void OnRemoveRecycle(GameObject garbage)
    {
        CustomVector3 target = null;
        // The map is keyed by position, so the key is found by scanning the values for the given
        // object.
        foreach (KeyValuePair<CustomVector3, GameObject> kvp in objectList)
        {
            if (kvp.Value == garbage)
            {
                target = kvp.Key;
            }
        }

        if (target != null)
        {
            objectList.Remove(target);
            Player.Instance._playerData.Decorations.Remove(target);

            // Converts the position to viewport space (0 to 1) and scales it by the camera's pixel
            // size to get the screen point where the reward effect plays.
            Vector3 screenPoint = Camera.main.WorldToViewportPoint(garbage.transform.position);
            Vector3 worldPos = new Vector3(screenPoint.x * Camera.main.pixelWidth, screenPoint.y * Camera.main.pixelHeight, 0);

            // With one chance in four the player gets 1 game coin; otherwise 5000 energy, with 12
            // passed to PlayEnergyEffect.
            if (UnityEngine.Random.value < 0.25f)
            {
                UIManager.Instance.PlayCoinEffect(worldPos, 1);
                Player.Instance.gainGameCoin(1);
            }
            else
            {
                UIManager.Instance.PlayEnergyEffect(worldPos, 12);
                Player.Instance.gainEnergy(5000);
            }
        }
        // The object is destroyed even when no key matched it.
        Destroy(garbage);
    }

    public void ReviveDecoration(TileGround tile, CustomVector3 key, int monsterID)
    {
        // Adds the monster to the tile's data, removes the decoration from player data, rebuilds
        // the view on the next frame through the dirty flag, shows the monster and saves the
        // record.
        MonsterData monster = MonsterData.CreateWithID(monsterID, tile);
        monster._ViewIndex = tile.GetMonsterViewIndex(monster);

        tile._TileGroundData._monsters.Add(monster);

        Player.Instance._playerData.Decorations.Remove(key);
        SetDecorationViewDirty();

        MonsterViewManager.Instance.CreateSearchResultViewByData(monster);

        Player.Instance.SaveRecord();
    }
}
