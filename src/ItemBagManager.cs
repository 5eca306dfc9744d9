/*
 * Keeps item counts in the player's record, keyed by item ID, and shows a pop-up naming an item
 * the player lacks.
 */
using UnityEngine;

public class ItemBagManager : Singleton<ItemBagManager>
{
    public int CheckItemQuantity(int itemID)
    {
        int quantity;
        // An ID with no entry leaves quantity at 0, so unknown items count as none.
        Player.Instance._playerData.Items.TryGetValue(itemID, out quantity);
        return quantity;
    }

    public void UpdateBag(int itemID, int quantity)
    {
        // Adds to the stored count, and a negative quantity spends; the entry is created if
        // absent.
        Player.Instance._playerData.Items[itemID] = CheckItemQuantity(itemID) + quantity;
    }

    public void ItemNotEnough(int itemID)
    {
        int nameID = TableManager.Instance._ItemTable[itemID].NameID;
        string name = TableManager.Instance._LocalizationTextTable[nameID].textDic[Player.Instance._CurrentLanguage];
        UIManager.Instance.GetUIController<TextPopUp>(UITAG.TextPopUp).show(name + " is not enough!", null, null, false, false, true);
    }
}
