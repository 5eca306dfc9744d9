using UnityEngine;

public class ItemBagManager : Singleton<ItemBagManager>
{
    public int CheckItemQuantity(int itemID)
    {
        int quantity;
        Singleton<Player>.Instance._playerData.Items.TryGetValue(itemID, out quantity);
        return quantity;
    }

    public void UpdateBag(int itemID, int quantity)
    {
        Singleton<Player>.Instance._playerData.Items[itemID] = CheckItemQuantity(itemID) + quantity;
    }

    public void ItemNotEnough(int itemID)
    {
        int nameID = Singleton<TableManager>.Instance._ItemTable[itemID].NameID;
        string name = Singleton<TableManager>.Instance._LocalizationTextTable[nameID].textDic[Singleton<Player>.Instance._CurrentLanguage];
        Singleton<UIManager>.Instance.GetUIController<TextPopUp>(UITAG.TextPopUp).show(name + " is not enough!", null, null, false, false, true);
    }
}
