/*
 * Recipe panel for combining items. UpdateUI reads the recipe id from the chosen item's param1,
 * titles the panel with the product name, and fills one ingredient row per recipe entry, reusing
 * existing rows and destroying extras. Confirm checks every ingredient against the bag, deducts
 * them, adds the product, refreshes the rows and switches to the product layout; SetLayoutState
 * keeps exactly one of the two layouts active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UICombinePanel : BasicUIController
{
    public GameObject gradientPrefab;
    public Transform gradientArea;
    public GameObject CompositionLayout;
    public GameObject ProductLayout;
    public Image product;
    public Text Title;
    public Text ProductTitle;

    /// <summary>
    /// Ingredient rows currently shown, kept and reused across UpdateUI calls.
    /// </summary>
    List<GameObject> ObjectList = new List<GameObject>();

    int objectCount;
    int itemID;
    int combineId;
    /// <summary>
    /// Recipe entries read by OnClickConfirm; itemID and combineId let the panel refresh itself and
    /// look up the product after combining.
    /// </summary>
    List<PlayerItem> IngredientList = new List<PlayerItem>();

    public override bool OpenUI()
    {
        SetLayoutState(true);
        return base.OpenUI();
    }

    public override bool CloseUI()
    {
        return base.CloseUI();
    }

    public void UpdateUI(int itemID)
    {
        this.itemID = itemID;
        CombinationTableData data = TableManager.Instance._CombinationTable[int.Parse(TableManager.Instance._ItemTable[itemID].param1)];
        List<PlayerItem> list = data.CombinationList;

        ItemTableData product = TableManager.Instance._ItemTable[data.Product.id];
        Title.text = string.Format(TableManager.Instance._LocalizationTextTable[2188].textDic[Player.Instance._CurrentLanguage], TableManager.Instance._LocalizationTextTable[product.NameID].textDic[Player.Instance._CurrentLanguage]);

        combineId = data.id;

        objectCount = 0;
        IngredientList.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            // Example: with 3 existing rows and a 2-entry recipe, rows 0 and 1 are reused and row
            // 2 is destroyed below; with a 4-entry recipe a fourth row is instantiated.
            if (ObjectList.Count > i)
            {
                ObjectList[i].GetComponent<UICombineObject>().Init(list[i].id, list[i].quantity);
            }
            else
            {
                GameObject go = Instantiate(gradientPrefab, gradientArea);
                go.GetComponent<UICombineObject>().Init(list[i].id, list[i].quantity);
                ObjectList.Add(go);
            }
            objectCount++;
            IngredientList.Add(list[i]);
        }

        // Runs backwards so RemoveAt does not shift the indices still to be visited.
        for (int i = ObjectList.Count - 1; i >= objectCount; i--)
        { 
            Destroy(ObjectList[i]);
            ObjectList.RemoveAt(i);
        }
    }

    public void OnClickClose()
    {
        CloseUI();
    }

    public void OnClickConfirm()
    {
        // All ingredients are checked before any is deducted, so a shortfall leaves the bag
        // unchanged and reports the first missing item.
        for (int i = 0; i < IngredientList.Count; i++)
        {
            if (ItemBagManager.Instance.CheckItemQuantity(IngredientList[i].id) < IngredientList[i].quantity)
            {
                ItemBagManager.Instance.ItemNotEnough(IngredientList[i].id);
                return;
            }
        }

        for (int i = 0; i < IngredientList.Count; i++)
        {
            ItemBagManager.Instance.UpdateBag(IngredientList[i].id, -IngredientList[i].quantity);
        }
        PlayerItem product = TableManager.Instance._CombinationTable[combineId].Product;
        ItemBagManager.Instance.UpdateBag(product.id, product.quantity);

        // Re-reads bag quantities so the rows show the counts after combining.
        UpdateUI(itemID);
        CheckProduct(product.id);
    }

    public void CheckProduct(int productID)
    {
        ItemTableData product = TableManager.Instance._ItemTable[productID];
        this.product.sprite = ImageLoader.LoadItemImage(productID);
        ProductTitle.text = string.Format(TableManager.Instance._LocalizationTextTable[2197].textDic[Player.Instance._CurrentLanguage], TableManager.Instance._LocalizationTextTable[product.NameID].textDic[Player.Instance._CurrentLanguage]);

        SetLayoutState(false);
    }

    public void SetLayoutState(bool isComposition)
    {
        CompositionLayout.SetActive(isComposition);
        ProductLayout.SetActive(!isComposition);
    }

    public void OnClickConfirmProduct()
    {
        SetLayoutState(true);
    }
}
