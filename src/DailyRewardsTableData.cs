/*
 * Reads one grid row into a daily reward: columns 0 to 3 give id, itemID, quantity and bigDay,
 * each parsed as int.
 */
using UnityEngine;

public class DailyRewardsTableData : baseTable
{
    public int itemID { get; private set; }
    public int quantity { get; private set; }
    public int bigDay { get; private set; }

    public override void loadTable(string[,] grid, int row)
    {
        id = int.Parse(grid[0, row]);
        itemID = int.Parse(grid[1, row]);
        quantity = int.Parse(grid[2, row]);
        bigDay = int.Parse(grid[3, row]);
    }
}
