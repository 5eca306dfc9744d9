/*
 * Holds the map's tiles and shows or hides the grid overlay of the tiles within a square around
 * one tile.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldMapGrid : MonoBehaviour
{
    public List<TileGround> tiles = new List<TileGround>();

    public void DisplayVisibleGrid(int x, int y, bool visible)
    {
        foreach (TileGround tile in tiles)
        {
            // A 7 by 7 square: centred on (2,2) it covers x and y from -1 to 5, which is every
            // tile of a 5 by 5 map.
            if (Mathf.Abs(tile.x - x) <= 3 && Mathf.Abs(tile.y - y) <= 3)
            {
                tile.grid.SetActive(visible);
            }
        }
    }
}
