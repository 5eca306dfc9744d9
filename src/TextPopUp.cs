/*
 * A pop-up with yes, no and close buttons: show sets the text, stores both callbacks, chooses
 * which buttons appear and opens the pop-up. Every button click closes it first; yes and no then
 * run their stored callback if there is one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TextPopUp : BasicUIController
{
    public Text content;
    public GameObject YesButton;
    public GameObject NoButton;
    public GameObject CloseButton;

    Action yes;
    Action no;

    public void show(string content, Action yes, Action no, bool hasYes, bool hasNo, bool hasClose)
    {
        this.content.text = content;
        this.yes = yes;
        this.no = no;
        YesButton.SetActive(hasYes);
        NoButton.SetActive(hasNo);
        CloseButton.SetActive(hasClose);
        OpenUI();
    }

    public void OnClickYes()
    {
        // Closing before the callback means a callback that calls show again leaves the pop-up
        // open.
        CloseUI();
        if (yes != null)
        {
            yes();
        }
    }

    public void OnClickNo()
    {
        CloseUI();
        if (no != null)
        {
            no();
        }
    }

    public void OnClickClose()
    {
        CloseUI();
    }
}
