/// <summary>
/// Pairs an item id with a quantity.
/// </summary>
public class PlayerItem
{
    public int id;
    public int quantity;

    public PlayerItem(int id, int quantity)
    {
        this.id = id;
        this.quantity = quantity;
    }
}
