/// <summary>
/// Reads one row of a grid indexed [column, row]: columns 0 to 5 give ID, name ID, image, prefab,
/// lasting time and a spare parameter; int.Parse throws on a non-numeric cell.
/// </summary>
public class ItemTableData : baseTable
{
    public int NameID { get; private set; }
    public string ImageName { get; private set; }
    public string PrefabName { get; private set; }
    public int LastingTime { get; private set; }
    public string param1 { get; private set; }

    public override void loadTable(string[,] grid, int row)
    {
        id = int.Parse(grid[0, row]);
        NameID = int.Parse(grid[1, row]);
        ImageName = grid[2, row];
        PrefabName = grid[3, row];
        LastingTime = int.Parse(grid[4, row]);
        param1 = grid[5, row];
    }
}
