/*
 * Shows one combination ingredient: its icon and the player's held quantity over the required
 * amount, for example 3/5.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICombineObject : MonoBehaviour
{
    public Image image;
    public Text requirement;

    public void Init(int itemId, int requirement)
    {
        image.sprite = ImageLoader.LoadItemImage(itemId);

        int playerQuantity = ItemBagManager.Instance.CheckItemQuantity(itemId);
        this.requirement.text = playerQuantity.ToString() + "/" + requirement.ToString();
    }
}
