/*
 * Creates and drives monster views, keyed by their MonsterData object. A view is loaded from
 * Resources by monster ID and placed on its tile, and later calls reach it through that same data
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterViewManager : Singleton<MonsterViewManager>
{
    Dictionary<MonsterData, GameObject> monsterViews = new Dictionary<MonsterData, GameObject>();

    public void CreateSearchResultViewByData(MonsterData data)
    {
        GameObject prefab = Resources.Load<GameObject>("Monster/" + data._MonsterID);
        // Each view index moves the view 0.4 to the right: index 2 sits 0.8 right of the tile.
        Vector3 position = data._TileGround.transform.position + new Vector3(0.4f * data._ViewIndex, 0, 0);
        // A second view for the same data replaces the first in the dictionary without destroying
        // the first object.
        monsterViews[data] = Instantiate(prefab, position, Quaternion.identity, transform);
    }

    public void SetMonsterTouchColliderEnable(bool enable)
    {
        foreach (GameObject view in monsterViews.Values)
        {
            view.GetComponent<Collider2D>().enabled = enable;
        }
    }

    public void ShowEmotion(MonsterData data, EmotionType type)
    {
        // Throws KeyNotFoundException when no view was created for this data.
        Instantiate(Resources.Load<GameObject>("Emotion/" + type), monsterViews[data].transform);
    }
}
