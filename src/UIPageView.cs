/*
 * Slides a content transform sideways one page width per page.
 */
using UnityEngine;

public class UIPageView : MonoBehaviour
{
    public Transform content;
    public float pageWidth;

    int maxPage;
    int currentPage;

    public void SetMaxPage(int maxPage)
    {
        this.maxPage = maxPage;
    }

    // A page button calls it with its page.
    public void MoveToPage(int page)
    {
        // With 3 pages and width 1280, page 5 clamps to page 2, so the content moves to x = -2560.
        currentPage = Mathf.Clamp(page, 0, maxPage - 1);
        content.localPosition = new Vector3(-currentPage * pageWidth, 0, 0);
    }
}
