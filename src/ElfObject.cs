/*
 * Stores the tile, decoration key and monster id given by Init, and reacts to animation events.
 * One event scares monsters on the target tile and its neighbours through XmasEventManager. The
 * other revives the decoration as that monster through DecorationViewManager, so Init must run
 * before either event fires.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElfObject : MonoBehaviour
{
    TileGround targetTile;
    CustomVector3 key;
    int monsterID;

    public void Init(TileGround targetTile, CustomVector3 key, int monsterID)
    {
        this.targetTile = targetTile;
        this.key = key;
        this.monsterID = monsterID;
    }

    public void ScareMonsterEvent(AnimationEvent e)
    {
        List<TileGround> tiles = new List<TileGround>();
        tiles.Add(targetTile);

        List<TileGround> nearGrounds = targetTile.GetNearGrounds();
        for (int i = 0; i < nearGrounds.Count; i++)
        {
            tiles.Add(nearGrounds[i]);
        }
        XmasEventManager.Instance.ScareMonster(tiles);
    }

    public void ReviveSnowmanAnimationEvent(AnimationEvent e)
    {
        DecorationViewManager.Instance.ReviveDecoration(targetTile, key, monsterID);
    }
}
