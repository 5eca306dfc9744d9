/*
 * Serializable save state: decorations keyed by position object, login reward progress, an
 * int-to-int item map, coins and energy.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PlayerData
{
    public Dictionary<CustomVector3, DecorationItem> Decorations = new Dictionary<CustomVector3, DecorationItem>();
    public int LoginRewardsDays;
    public bool IsGetLoginRewards;
    public DateTime LastLoginDate;
    public Dictionary<int, int> Items = new Dictionary<int, int>();
    public int GameCoin;
    public int Energy;
}
