/*
 * Opening sets the page view's maximum to 5 and shows page 0 before the base open; the close
 * button calls CloseUI.
 */
using UnityEngine;

public class UIXmas : BasicUIController
{
    public UIPageView pageview;

    public override bool OpenUI()
    {
        int maxIndex = 5;
        pageview.SetMaxPage(maxIndex);
        pageview.MoveToPage(0);
        return base.OpenUI();
    }

    public override bool CloseUI()
    {
        return base.CloseUI();
    }

    public void OnClickClose()
    {
        CloseUI();
    }

}
