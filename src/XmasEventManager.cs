/*
 * Shows an exclamation-mark emotion over every monster on each given tile.
 */
using System.Collections.Generic;

public class XmasEventManager : Singleton<XmasEventManager>
{
    public void ScareMonster(List<TileGround> tiles)
    {
        foreach (TileGround tile in tiles)
        {
            foreach (MonsterData monster in tile._TileGroundData._monsters)
            {
                MonsterViewManager.Instance.ShowEmotion(monster, EmotionType.ExclamationMark);
            }
        }
    }
}
