/*
 * Reads one text row: column 0 is the ID, and every later column holds the text for the language
 * named in its row 0 header.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocalizationTextTableData : baseTable
{
    public Dictionary<SystemLanguage, string> textDic { get; private set; }

    public override void loadTable(string[,] grid, int row)
    {
        textDic = new Dictionary<SystemLanguage, string>();
        id = int.Parse(grid[0, row]);

        for (int i = 1; i < grid.GetLength(0); i++)
        {
            // Enum.Parse throws on an unknown language name, and Add throws on a repeated one.
            textDic.Add(Enum.Parse<SystemLanguage>(grid[i, 0]), grid[i, row]);
        }
    }
}
