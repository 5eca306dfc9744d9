/*
 * Reads one grid row into a recipe: id from column 0, product from columns 2 and 3, and
 * ingredients from later column pairs.
 */
using System.Collections.Generic;
using UnityEngine;

public class CombinationTableData : baseTable
{
    public List<PlayerItem> CombinationList { get; private set; }
    public PlayerItem Product { get; private set; }

    public override void loadTable(string[,] grid, int row)
    {
        CombinationList = new List<PlayerItem>();
        id = int.Parse(grid[0, row]);

        Product = new PlayerItem(int.Parse(grid[2, row]), int.Parse(grid[3, row]));

        // Checks column pairs (4,5) through (18,19), so a recipe holds at most eight ingredients;
        // null or empty cells are skipped.
        for (int i = 4; i < 20; i += 2)
        {
            if (grid[i, row] != null && grid[i, row] != string.Empty)
            {
                CombinationList.Add(new PlayerItem(int.Parse(grid[i, row]), int.Parse(grid[i+1, row])));
            }
        }
    }
}
