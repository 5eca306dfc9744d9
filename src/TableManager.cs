/*
 * Loads four CSV tables from Resources/Table on Awake into dictionaries keyed by each row's id.
 * SplitCsvGrid turns the text into a column-by-row grid, and each row type reads its own row from
 * that grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class TableManager : Singleton<TableManager>
{
    public Dictionary<int, ItemTableData> _ItemTable;
    public Dictionary<int, LocalizationTextTableData> _LocalizationTextTable;
    public Dictionary<int, CombinationTableData> _CombinationTable;
    public Dictionary<int, DailyRewardsTableData> _DailyRewardsTable;

    void Awake()
    {
        _ItemTable = LoadTable<ItemTableData>("ItemTable");
        _LocalizationTextTable = LoadTable<LocalizationTextTableData>("LocalizationTextTable");
        _CombinationTable = LoadTable<CombinationTableData>("CombinationTable");
        _DailyRewardsTable = LoadTable<DailyRewardsTableData>("DailyRewardsTable");
    }

    Dictionary<int, T> LoadTable<T>(string name) where T : baseTable, new()
    {
        Dictionary<int, T> table = new Dictionary<int, T>();
        string[,] grid = SplitCsvGrid(Resources.Load<TextAsset>("Table/" + name).text);

        // Row 0 is the header, so data starts at row 1; GetLength(1) is the row count. A duplicate
        // id makes Add throw.
        for (int row = 1; row < grid.GetLength(1); row++)
        {
            T data = new T();
            data.loadTable(grid, row);
            table.Add(data.id, data);
        }
        return table;
    }

    // grid[column, row], as wide as the header row; the cells that a row lacks stay null.
    public static string[,] SplitCsvGrid(string text)
    {
        // Trim drops the trailing newline so no empty last row appears, and the per-line Trim
        // removes a carriage return. Cells past the header's width are dropped, and nothing here
        // handles quoted commas.
        string[] lines = text.Trim().Split('\n');
        string[,] grid = new string[lines[0].Split(',').Length, lines.Length];
        for (int y = 0; y < lines.Length; y++)
        {
            string[] cells = lines[y].Trim().Split(',');
            for (int x = 0; x < cells.Length && x < grid.GetLength(0); x++)
            {
                grid[x, y] = cells[x];
            }
        }
        return grid;
    }
}
