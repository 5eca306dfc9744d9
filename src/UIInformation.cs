/*
 * Information pages panel: opening sets the page view to a maximum of 9 and moves to page 0.
 * Closing outside gameplay asks for confirmation in a popup whose yes callback calls
 * GameController.AfterTutorialInfomation and closes the panel; during gameplay it opens the
 * settings panel and closes this one.
 */
using UnityEngine;

public class UIInformation : BasicUIController {

    public UIPageView pageview;

    public override bool OpenUI()
    {
        base.OpenUI();
        UpdateUI();
        return true;
    }

    public override bool CloseUI()
    {
        base.CloseUI();
        return true;
    }

    public void OnClickConfirmClose()
    {
        GameController.Instance.AfterTutorialInfomation();
        CloseUI();
    }

    public void UpdateUI()
    {
        int maxIndex = 9;
        pageview.SetMaxPage(maxIndex);
        pageview.MoveToPage(0);
    }

    public void OnClickClose()
    {
        if (GameController.Instance.CurrentGameState != GameState.EGS_Gameplay)
        {
            TextPopUp popup = UIManager.Instance.GetUIController<TextPopUp>(UITAG.TextPopUp);
            popup.OpenUI();
            popup.show(TableManager.Instance._LocalizationTextTable[2195].textDic[Player.Instance._CurrentLanguage], OnClickConfirmClose, null, true, false, true);
        }
        else
        {
            UIManager.Instance.GetUIController<UISetting>(UITAG.Setting).OpenUI();
            CloseUI();
        }
    }
}
