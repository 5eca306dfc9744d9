/*
 * Loads an item's icon from Resources/ItemIcon by the image name in the item table, falling back
 * to the NotFound sprite and logging an error when it is missing.
 */
using UnityEngine;

public static class ImageLoader
{
    const string ItemImagePath = "ItemIcon/";

    public static Sprite LoadItemImage(int itemId)
    {
        ItemTableData data = TableManager.Instance._ItemTable[itemId];

        Sprite sprite = Resources.Load<Sprite>(ItemImagePath + data.ImageName);
        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>(ItemImagePath + "NotFound");
            Debug.LogError("Unable to Get Image : " + data.ImageName);
        }
        return sprite;
    }
}
