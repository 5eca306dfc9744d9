/*
 * Describes a hex tile of the world map, with its data and a highlight object. It finds
 * neighbouring tiles and a free view slot for a monster.
 */
using System.Collections.Generic;
using UnityEngine;

// x, y: grid column and row; in the world at x * 1.49, y * 1.71, odd columns half a row higher.
public class TileGround : MonoBehaviour
{
    public int x;
    public int y;
    public GameObject grid;
    public TileGroundData _TileGroundData = new TileGroundData();

    public List<TileGround> GetNearGrounds()
    {
        List<TileGround> nearGrounds = new List<TileGround>();
        // Side neighbours are at the same row and one row offset by column parity. For example,
        // tile (1,1) neighbours (1,0), (1,2), (0,1), (0,2), (2,1) and (2,2).
        int sideRow = x % 2 == 1 ? 1 : -1;

        foreach (TileGround tile in UIManager.Instance.worldMapGrid.tiles)
        {
            int dx = Mathf.Abs(tile.x - x);
            int dy = tile.y - y;
            if ((dx == 0 && Mathf.Abs(dy) == 1) || (dx == 1 && (dy == 0 || dy == sideRow)))
            {
                nearGrounds.Add(tile);
            }
        }
        return nearGrounds;
    }

    public int GetMonsterViewIndex(MonsterData monster)
    {
        int index = 0;
        // Returns the lowest index that no monster on this tile uses; with 0 and 2 taken, it gives
        // 1.
        while (_TileGroundData._monsters.Exists(other => other._ViewIndex == index))
        {
            index++;
        }
        return index;
    }
}
