/*
 * Daily login reward panel. On open it sets the localized texts and fills five icons: two past
 * days, the current day, the next day and the next big-reward day, all looked up in the daily
 * rewards table by day number. Past-day icons and their lines are hidden when those days fall
 * below 1, and day numbers wrap to 1 past the end of the table. Confirm grants the current day's
 * item once, guarded by IsGetLoginRewards, and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIDailyRewards : BasicUIController
{
    public Text Title;
    public Text ConfirmText;
    public Text FoundText1;
    public Text FoundText2;
    public Text FoundText3;
    public Text NextDayText;
    public Text BigDayText;

    public Image DotLine;
    public Image Line0to1;
    public Image Line1to2;
    public Image Line2to3;
    public Image LineRewards1;
    public Image LineRewards2;

    public List<Image> RewardsIcons;
    //Day0  Day1  Day2  Day3  Day4
    //      Day-1 Day   Day+1 Day Of Big

    void Start()
    {

    }

    void Update()
    {

    }

    void SetRewardIcons()
    {
        // A stored day missing from the table is reset to day 1 and written back to player data.
        int currentdays = Player.Instance._playerData.LoginRewardsDays;
        if (!TableManager.Instance._DailyRewardsTable.ContainsKey(currentdays))
        {
            currentdays = 1;
            Player.Instance._playerData.LoginRewardsDays = currentdays;
        }

        // Example: on day 5 the icons show days 3, 4, 5 and 6; on day 2, Day0 is 0, so the first
        // icon, the dotted line and the first connecting lines are hidden.
        int Day0 = currentdays - 2;
        int Day1 = currentdays - 1;
        int Day2 = currentdays;
        int Day3 = currentdays + 1;

        if (Day0 >= 1)
        {
            SetRewardsIcon(RewardsIcons[0], Day0);
            RewardsIcons[0].gameObject.SetActive(true);
            DotLine.gameObject.SetActive(true);
            Line0to1.gameObject.SetActive(true);
            Line1to2.gameObject.SetActive(true);
            LineRewards1.gameObject.SetActive(true);
            FoundText1.gameObject.SetActive(true);
        }
        else
        {
            RewardsIcons[0].gameObject.SetActive(false);
            DotLine.gameObject.SetActive(false);
            Line0to1.gameObject.SetActive(false);
            Line1to2.gameObject.SetActive(false);
            LineRewards1.gameObject.SetActive(false);
            FoundText1.gameObject.SetActive(false);
        }

        if (Day1 >= 1)
        {
            SetRewardsIcon(RewardsIcons[1], Day1);
            RewardsIcons[1].gameObject.SetActive(true);
            Line2to3.gameObject.SetActive(true);
            LineRewards2.gameObject.SetActive(true);
            FoundText2.gameObject.SetActive(true);
        }
        else
        {
            RewardsIcons[1].gameObject.SetActive(false);
            Line2to3.gameObject.SetActive(false);
            LineRewards2.gameObject.SetActive(false);
            FoundText2.gameObject.SetActive(false);
        }

        SetRewardsIcon(RewardsIcons[2], Day2);

        // When the current day is the last in the table, the next-day slot wraps to day 1.
        if (TableManager.Instance._DailyRewardsTable.ContainsKey(Day3))
        {
            SetRewardsIcon(RewardsIcons[3], Day3);
        }
        else
        {
            Day3 = 1;
            SetRewardsIcon(RewardsIcons[3], Day3);
        }

        NextDayText.text = string.Format("Day {0}", Day3);


        int Day4 = Day3;//in case Next Day is Big Day;
        // The do-while advances at least once, so the slot shows the first big day strictly after
        // Day3, wrapping to 1 past the table's end. Example: with Day3 at 6 and big days at 7 and
        // 14, it shows day 7.
        do
        {
            Day4++;
            if (!TableManager.Instance._DailyRewardsTable.ContainsKey(Day4))
            {
                Day4 = 1;
            }
        } while (TableManager.Instance._DailyRewardsTable[Day4].bigDay == 0);

        BigDayText.text = string.Format("Day {0}", Day4);
        SetRewardsIcon(RewardsIcons[4], Day4);
    }

    void SetRewardsIcon(Image rewardsSprite, int days)
    {
        // The image keeps its current sprite when the day has no table entry.
        if (!TableManager.Instance._DailyRewardsTable.ContainsKey(days)) 
        { Debug.Log("TableManager.Instance._DailyRewardsTable is NULL！"); 
            return; 
        }

        int itemID = TableManager.Instance._DailyRewardsTable[days].itemID;
        string itemName = TableManager.Instance._ItemTable[itemID].ImageName;
        Sprite CurrentItemSprite = Resources.Load<Sprite>("ItemIcon/" + itemName);
        if(CurrentItemSprite != null)
        {
            rewardsSprite.sprite = CurrentItemSprite;
        }
        else
        {
            rewardsSprite.sprite = Resources.Load<Sprite>("ItemIcon/NotFound");
        }
    }

    void SetTexts()
    {
        Title.text = TableManager.Instance._LocalizationTextTable[2187].textDic[Player.Instance._CurrentLanguage];
        ConfirmText.text = TableManager.Instance._LocalizationTextTable[2017].textDic[Player.Instance._CurrentLanguage];
        string text = "Found!";
        FoundText1.text = text;
        FoundText2.text = text;
        FoundText3.text = text;
    }

    void GetRewards()
    {
        // Once the flag is set, a second confirm grants nothing; the reward is read from
        // LoginRewardsDays at the time of the click.
        if (Player.Instance._playerData.IsGetLoginRewards)
        {
            return;
        }

        int days = Player.Instance._playerData.LoginRewardsDays;
        int itemID = TableManager.Instance._DailyRewardsTable[days].itemID;
        int quantity = TableManager.Instance._DailyRewardsTable[days].quantity;

        ItemBagManager.Instance.UpdateBag(itemID, quantity);

        Player.Instance._playerData.IsGetLoginRewards = true;
    }

    public override bool OpenUI()
    {
        // Returns true whatever the base OpenUI returns, then fills the texts and icons.
        base.OpenUI();
        SetTexts();
        SetRewardIcons();
        return true;
    }

    public void OnClickConfirm()
    {
        GetRewards();
        // Re-enables the monster touch colliders before the panel closes.
        MonsterViewManager.Instance.SetMonsterTouchColliderEnable(true);
        CloseUI();
    }
}
