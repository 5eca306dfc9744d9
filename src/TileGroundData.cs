/*
 * Holds the monsters on one tile; the list starts empty.
 */
using System.Collections.Generic;

public class TileGroundData
{
    public List<MonsterData> _monsters = new List<MonsterData>();
}
