/// <summary>
/// Links a monster ID to the tile it stands on; the view index, 0 unless set, shifts its view
/// sideways.
/// </summary>
public class MonsterData
{
    public int _MonsterID;
    public int _ViewIndex;
    public TileGround _TileGround;

    public static MonsterData CreateWithID(int monsterID, TileGround tile)
    {
        MonsterData data = new MonsterData();
        data._MonsterID = monsterID;
        data._TileGround = tile;
        return data;
    }
}
