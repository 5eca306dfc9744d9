/// <summary>
/// Base for table rows: each subclass reads its own row and sets id.
/// </summary>
public abstract class baseTable
{
    public int id { get; protected set; }

    public abstract void loadTable(string[,] grid, int row);
}
