/*
 * Plays a short pop-and-shrink animation on a clicked decoration, then passes its GameObject to
 * DecorationViewManager.OnRemoveRecycle, which removes it from the view map and player data and
 * destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DecorationRecycleObject : MonoBehaviour
{
    public void OnClickGarbage()
    {
        StartCoroutine(DisappearEffect());
    }

    IEnumerator DisappearEffect()
    {
        Vector3 originScale = transform.localScale;
        yield return new WaitForSeconds(0.1f);

        float scale = 1f;
        // Six steps of +0.04 raise the scale to 1.24, then nine steps of -0.12 bring it to 0.16,
        // while the object rises 1.5 units in total.
        for (int i = 0; i < 15; i++)
        {
            if (i <= 5)
            {
                scale += 0.04f;
            }
            else
            {
                scale -= 0.12f;
            }

            transform.localScale = originScale * scale;
            transform.localPosition += new Vector3(0, 0.1f, 0);
            yield return new WaitForSeconds(0.02f);
        }

        transform.localScale = Vector3.zero;
        yield return new WaitForSeconds(0.1f);

        DecorationViewManager.Instance.OnRemoveRecycle(gameObject);
    }
}
