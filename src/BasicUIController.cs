/*
 * Base of the UI screens: opening and closing only switch the object on or off, and both report
 * true.
 */
using UnityEngine;

public class BasicUIController : MonoBehaviour
{
    public UITAG UITag;

    public virtual bool OpenUI()
    {
        gameObject.SetActive(true);
        return true;
    }

    public virtual bool CloseUI()
    {
        gameObject.SetActive(false);
        return true;
    }
}
