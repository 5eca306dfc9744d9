using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TableTests
{
    [Fact]
    public void TablesLoadTheShippedRows()
    {
        TableManager tables = Singleton<TableManager>.Instance;
        Assert.Equal(8, tables._ItemTable.Count);
        Assert.Equal("Snowman", tables._LocalizationTextTable[3005].textDic[SystemLanguage.English]);

        CombinationTableData snowman = tables._CombinationTable[1];
        Assert.Equal(5, snowman.Product.id);
        Assert.Equal(new[] { 1, 2, 3, 4 }, snowman.CombinationList.ConvertAll(item => item.id));
        Assert.Equal(3, snowman.CombinationList[3].quantity);

        DailyRewardsTableData day7 = tables._DailyRewardsTable[7];
        Assert.Equal((5, 1, 1), (day7.itemID, day7.quantity, day7.bigDay));
    }

    [Fact]
    public void ItemIconFallsBackToNotFound()
    {
        Assert.Equal("Hat", ImageLoader.LoadItemImage(1).name);

        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        Assert.Equal("NotFound", ImageLoader.LoadItemImage(4).name);
        Assert.Contains("Buttons", errors.ToString());
    }
}
