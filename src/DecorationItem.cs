/*
 * Serializable record of one placed decoration: its item ID and position, whether it is
 * time-limited, its lasting time and its creation time.
 */
using System;

[Serializable]
public class DecorationItem
{
    public int ItemID;
    public CustomVector3 Position;
    public bool IsTimeLimit;
    public TimeSpan LastTime;
    public DateTime CreateTime;

    public DecorationItem(int itemID, CustomVector3 position, bool isTimeLimit, TimeSpan lastTime, DateTime createTime)
    {
        ItemID = itemID;
        Position = position;
        IsTimeLimit = isTimeLimit;
        LastTime = lastTime;
        CreateTime = createTime;
    }
}
