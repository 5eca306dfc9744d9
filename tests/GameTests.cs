/*
 * End-to-end tests of the scene through its managers: login days, saving and reloading the record,
 * placing decorations, their decline over time, recycling garbage and the elf. Place drives the
 * whole placement flow and returns the new decoration's key. Restart quits, unloads and rebuilds
 * the scene in the same record folder, so the state checked afterwards has been written out and
 * read back in.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    /// <summary>
    /// Asks to draw, confirms the pop-up, then puts the decoration down. It takes the newest key to
    /// be the last one enumerated.
    /// </summary>
    static CustomVector3 Place(int itemID, Vector3 position)
    {
        DecorationViewManager.Instance.OnDrawDecoration(itemID);
        Find<TextPopUp>().OnClickYes();
        DecorationViewManager.Instance.PutDecorationObject(position);
        return Data.Decorations.Keys.Last();
    }

    static void Restart()
    {
        Engine.Quit();
        Engine.Unload();
        Start();
    }

    [Fact]
    public void LoginOnALaterDayMovesTheRewardDayOnAndTheSameDayDoesNot()
    {
        // On a first start the default last login is earlier than today, so the reward day becomes
        // 1.
        Assert.Equal((1, DateTime.Today), (Data.LoginRewardsDays, Data.LastLoginDate));
        Data.IsGetLoginRewards = true;
        Restart();
        Assert.Equal((1, true), (Data.LoginRewardsDays, Data.IsGetLoginRewards));

        // Moving the last login to yesterday makes the next start count a new day and reset the
        // claim.
        Data.LastLoginDate = DateTime.Today.AddDays(-1);
        Restart();
        Assert.Equal((2, false, DateTime.Today), (Data.LoginRewardsDays, Data.IsGetLoginRewards, Data.LastLoginDate));
    }

    [Fact]
    public void SavedRecordIsReadBackAndItsDecorationsDrawn()
    {
        Give(1, 4);
        Place(7, new Vector3(3, 1, 0));
        Restart();
        Assert.Equal(4, Quantity(1));
        Assert.Equal(7, Data.Decorations.Values.Single().ItemID);
        Assert.Equal(3, Named("XmasTree(Clone)").Single().transform.position.x);
    }

    [Fact]
    public void PlacingADecorationAsksThenRecordsSpendsAndDrawsIt()
    {
        Give(5, 1);
        AddMonster(Tile(0, 0));
        DecorationViewManager.Instance.OnDrawDecoration(5);
        // Drawing asks for confirmation before anything is recorded or spent.
        Assert.Equal("Place this decoration?", Find<TextPopUp>().content.text);
        Find<TextPopUp>().OnClickYes();
        Assert.Equal(ControlState.ECS_DecorationObject, GameController.Instance.CurrentControlState);
        // While placing, monster touch colliders are off and only some tile highlights show.
        Assert.False(Find<Collider2D>().enabled);
        Assert.True(Tile(3, 3).grid.activeSelf);
        Assert.False(Tile(4, 0).grid.activeSelf);
        UIManager ui = UIManager.Instance;
        Assert.Equal((false, true, false), (ui.TopBar.activeSelf, ui.BottomBar.activeSelf, ui.SideBar.activeSelf));

        // Putting the decoration logs an analytics event, records item 5 and spends the only one
        // held.
        Assert.Contains("Analytics: Xmas DecorationObject", Log(() => DecorationViewManager.Instance.PutDecorationObject(new Vector3(2, 1, 0))));
        Assert.Equal(5, Data.Decorations.Values.Single().ItemID);
        Assert.Equal(0, Quantity(5));
        Engine.Frame();
        Assert.Equal(2, Named("Snowman(Clone)").Single().transform.position.x);
    }

    [Fact]
    public void DecorationPastItsLastingTimeDeclinesAndOneWithoutDataGoes()
    {
        Place(5, new Vector3(1, 1, 0));
        CustomVector3 melted = Place(5, new Vector3(2, 2, 0));
        // Ageing the creation time by four days makes the next frame draw SnowmanG in its place.
        Data.Decorations[melted].CreateTime = DateTime.Now.AddDays(-4);
        Engine.Frame();
        Assert.Equal(1, Named("Snowman(Clone)").Single().transform.position.x);
        Assert.Equal(2, Named("SnowmanG(Clone)").Single().transform.position.x);

        Data.Decorations.Remove(melted);
        DecorationViewManager.Instance.SetDecorationViewDirty();
        Engine.Frame();
        Assert.Empty(Named("SnowmanG(Clone)"));
    }

    [Theory]
    [InlineData(1, 1, 0, "Coin(Clone)", 1)]
    [InlineData(0, 0, 5000, "Energy(Clone)", 12)]
    public void RecyclingGarbageGivesACoinOrEnergy(int seed, int coins, int energy, string effect, int effects)
    {
        Place(8, new Vector3(1, 1, 0));
        Engine.Frame();
        DecorationRecycleObject garbage = Find<DecorationRecycleObject>();
        // The seed fixes the random outcome: seed 1 gives one coin with one Coin effect, and seed
        // 0 gives 5000 energy with twelve Energy effects.
        UnityEngine.Random.InitState(seed);
        garbage.OnClickGarbage();
        Assert.Equal(0, garbage.transform.localScale.x);
        Assert.Empty(Data.Decorations);
        Assert.Empty(Named("Garbage(Clone)"));
        Assert.Equal((coins, energy), (Data.GameCoin, Data.Energy));
        Assert.Equal(effects, Named(effect).Length);
    }

    [Fact]
    public void ElfScaresTheTileAndItsNeighboursAndRevivesTheSnowman()
    {
        // This position is tile (1,1): x is 1 × 1.49, and y is 1 × 1.71 plus half a row, 0.855,
        // for the odd column, giving 2.565.
        CustomVector3 snowman = Place(5, new Vector3(1.49f, 2.565f, 0));
        ElfObject elf = Find<ElfObject>();
        elf.Init(Tile(1, 1), snowman, 101);
        // Reviving removes the snowman's record, saves the file and puts monster 101 on the tile.
        elf.ReviveSnowmanAnimationEvent(null);
        Engine.Frame();
        Assert.Empty(Data.Decorations);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "PlayerData.xml")));
        GameObject revived = Named("101(Clone)").Single();
        Assert.Equal(101, Tile(1, 1)._TileGroundData._monsters.Single()._MonsterID);

        GameObject neighbour = AddMonster(Tile(2, 2));
        // Tile (2,2) neighbours (1,1) but (3,1) lies two columns away, so only the revived monster
        // and the neighbour get a mark.
        AddMonster(Tile(3, 1));
        elf.ScareMonsterEvent(null);
        Assert.Equal(new[] { revived, neighbour }, Named("ExclamationMark(Clone)").Select(go => go.transform.parent.gameObject));
    }
}
