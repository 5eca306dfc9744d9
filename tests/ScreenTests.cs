/*
 * Tests the screens and tables against the shipped data: table rows, item icons and their
 * fallback, the recipe panel, combining, daily rewards, and the information and Xmas page views.
 * Each test works on the real screen objects found in the scene and checks their texts, sprites,
 * active states and positions. Helpers from the base class supply items and monsters and capture
 * the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void TablesLoadTheShippedRows()
    {
        TableManager tables = TableManager.Instance;
        Assert.Equal("Snowman", tables._LocalizationTextTable[3005].textDic[SystemLanguage.English]);

        CombinationTableData snowman = tables._CombinationTable[1];
        Assert.Equal(5, snowman.Product.id);
        // Combination 1 makes item 5 from items 1 to 4.
        Assert.Equal(new[] { 1, 2, 3, 4 }, snowman.CombinationList.ConvertAll(item => item.id));

        DailyRewardsTableData day7 = tables._DailyRewardsTable[7];
        Assert.Equal((5, 1, 1), (day7.itemID, day7.quantity, day7.bigDay));
        // The third cell, " you", lies past the two-column header, so row 1 keeps only "1" and
        // "Hi".
        Assert.Equal("Hi", TableManager.SplitCsvGrid("id,English\n1,Hi, you")[1, 1]);
    }

    [Fact]
    public void ItemIconFallsBackToNotFound()
    {
        Assert.Equal("Hat", ImageLoader.LoadItemImage(1).name);
        Sprite sprite = null;
        // Item 4 has no image, so the loader logs an error naming it and returns the NotFound
        // sprite.
        Assert.Contains("Unable to Get Image : Buttons", Log(() => sprite = ImageLoader.LoadItemImage(4)));
        Assert.Equal("NotFound", sprite.name);
    }

    /// <summary>
    /// Ingredient rows are the panel's children under its gradient area, in engine object order.
    /// </summary>
    UICombineObject[] Rows(UICombinePanel panel) => Engine.Objects.Where(go => go.transform.parent == panel.gradientArea).Select(go => go.GetComponent<UICombineObject>()).ToArray();

    [Fact]
    public void RecipeScreenShowsEachIngredientAndDropsExtraRows()
    {
        UICombinePanel panel = Find<UICombinePanel>();
        Give(1, 1);
        panel.UpdateUI(1);
        Assert.Equal("Combine Snowman", panel.Title.text);
        UICombineObject[] rows = Rows(panel);
        // The snowman needs one each of items 1 to 3 and three of item 4; with one hat given, only
        // the first row is met.
        Assert.Equal(new[] { "1/1", "0/1", "0/1", "0/3" }, rows.Select(row => row.requirement.text));
        Assert.Equal(new[] { "Hat", "Scarf", "Carrot", "NotFound" }, rows.Select(row => row.image.sprite.name));

        // The Xmas tree recipe has a single ingredient, so the rows left from the four-ingredient
        // recipe are removed.
        panel.UpdateUI(6);
        Assert.Equal("Combine Xmas Tree", panel.Title.text);
        Assert.Equal(new[] { "0/2" }, Rows(panel).Select(row => row.requirement.text));
    }

    [Fact]
    public void CombineSpendsNothingWhenShortThenMakesTheProduct()
    {
        UICombinePanel panel = Find<UICombinePanel>();
        TextPopUp popup = Find<TextPopUp>();
        panel.OpenUI();
        panel.UpdateUI(1);
        Give(1, 1);
        Give(2, 1);
        Give(3, 1);
        Give(4, 2);
        // With two of the three Buttons, the pop-up names the missing item and shows only its
        // close button, and no item is spent.
        panel.OnClickConfirm();
        Assert.Equal("Buttons is not enough!", popup.content.text);
        Assert.True(popup.CloseButton.activeSelf && !popup.YesButton.activeSelf);
        Assert.Equal((1, 2, 0), (Quantity(1), Quantity(4), Quantity(5)));

        Give(4, 1);
        // Once every ingredient is held, all are spent together, one snowman is added and the
        // product layout replaces the composition layout.
        panel.OnClickConfirm();
        Assert.Equal((0, 0, 1), (Quantity(1), Quantity(4), Quantity(5)));
        Assert.True(panel.ProductLayout.activeSelf && !panel.CompositionLayout.activeSelf);
        Assert.Equal("Snowman", panel.product.sprite.name);
        Assert.Equal("You made Snowman!", panel.ProductTitle.text);

        // Confirming the product returns to the composition layout; closing hides the panel.
        panel.OnClickConfirmProduct();
        Assert.True(panel.CompositionLayout.activeSelf);
        panel.OnClickClose();
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void DailyRewardsOnDayOneTheLastDayAndPastTheEnd()
    {
        UIDailyRewards daily = Find<UIDailyRewards>();
        daily.OpenUI();
        Assert.Equal(("Daily Rewards", "OK"), (daily.Title.text, daily.ConfirmText.text));
        // On day one the first two icons are hidden, and day 7 is marked as the big day.
        Assert.False(daily.RewardsIcons[0].gameObject.activeSelf || daily.RewardsIcons[1].gameObject.activeSelf);
        Assert.Equal(new[] { "Hat", "Scarf", "Snowman" }, daily.RewardsIcons.Skip(2).Select(icon => icon.sprite.name));
        Assert.Equal(("Day 2", "Day 7"), (daily.NextDayText.text, daily.BigDayText.text));

        // On the seventh day all five icons show and the next day wraps to Day 1.
        Data.LoginRewardsDays = 7;
        daily.OpenUI();
        Assert.Equal(new[] { "Gift", "XmasTree", "Snowman", "Hat", "Snowman" }, daily.RewardsIcons.Select(icon => icon.sprite.name));
        Assert.Equal(("Day 1", "Day 7"), (daily.NextDayText.text, daily.BigDayText.text));

        // Past the seventh day the next day reads Day 2, as it does on day one.
        Data.LoginRewardsDays = 9;
        daily.OpenUI();
        Assert.Equal("Day 2", daily.NextDayText.text);
    }

    [Fact]
    public void ClaimAddsTodaysRewardOnce()
    {
        UIDailyRewards daily = Find<UIDailyRewards>();
        AddMonster(Tile(0, 0));
        // Touch colliders are switched off before opening so the test can see claiming turn them
        // back on.
        MonsterViewManager.Instance.SetMonsterTouchColliderEnable(false);
        daily.OpenUI();
        daily.OnClickConfirm();
        Assert.Equal(1, Quantity(1));
        Assert.True(Find<Collider2D>().enabled);
        Assert.False(daily.gameObject.activeSelf);

        daily.OpenUI();
        // A second claim on the same day adds nothing.
        daily.OnClickConfirm();
        Assert.Equal(1, Quantity(1));
    }

    [Fact]
    public void InformationCloseAsksBeforeGameplayAndOpensSettingsDuring()
    {
        UIInformation information = Find<UIInformation>();
        TextPopUp popup = Find<TextPopUp>();
        information.OpenUI();
        information.pageview.MoveToPage(20);
        // Page 20 is clamped to page 8, and pages are 1280 wide, so content sits at -10240.
        Assert.Equal(-8 * 1280, information.pageview.content.localPosition.x);

        // Before gameplay, closing asks first; Yes starts gameplay and hides the information.
        information.OnClickClose();
        Assert.Equal("Close the information and start playing?", popup.content.text);
        popup.OnClickYes();
        Assert.Equal(GameState.EGS_Gameplay, GameController.Instance.CurrentGameState);
        Assert.False(information.gameObject.activeSelf);

        information.OpenUI();
        // During gameplay, closing opens the settings screen directly and shows no pop-up.
        information.OnClickClose();
        Assert.True(Find<UISetting>().gameObject.activeSelf);
        Assert.False(information.gameObject.activeSelf || popup.gameObject.activeSelf);
    }

    [Fact]
    public void XmasPagesOpenOnPageZeroOfFive()
    {
        UIXmas xmas = Find<UIXmas>();
        xmas.OpenUI();
        xmas.pageview.MoveToPage(7);
        // Page 7 clamps to page 4, the last of five; reopening resets to page 0.
        Assert.Equal(-4 * 1280, xmas.pageview.content.localPosition.x);
        xmas.OpenUI();
        Assert.Equal(0, xmas.pageview.content.localPosition.x);
        xmas.OnClickClose();
        Assert.False(xmas.gameObject.activeSelf);
    }
}
