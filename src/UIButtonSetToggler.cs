/*
 * Swaps two button sets with a slide. The visible set moves down to the hidden position while the
 * other slides up into place, and then the old set is deactivated. The isToggling flag blocks new
 * toggles until the swap finishes.
 */
using System.Collections;
using UnityEngine;
public class UIButtonSetToggler : MonoBehaviour
{
    public GameObject set1;
    public GameObject set2;
    private bool isToggling;
    private Vector3 hiddenPosition = new Vector3(0, -200, 0);
    private Vector3 shownPosition = Vector3.zero;

    public void ToggleButton()
    {
        if (!isToggling)
        {
            StartCoroutine(TogglingButtons());
        }
    }

    // Move a target to a position in duration
    IEnumerator Move(GameObject g, Vector3 position, float duration)
    {
        // The lerp starts from the position at call time. t grows by deltaTime/duration each frame
        // and Vector3.Lerp clamps it, so the last step lands exactly on the target. At 60 fps and
        // 0.2 s, t rises about 0.083 per frame and the move takes about 12 frames.
        Vector3 currentPos = g.transform.localPosition;
       
        float t = 0;
        while (t < 1)
        {
            
            t += (Time.deltaTime / duration);
            g.transform.localPosition = Vector3.Lerp(currentPos, position, t);
            yield return null;
        }

    }

    IEnumerator TogglingButtons()
    {
        isToggling = true;
        if (set1.activeSelf)
        {
            // The incoming set is placed at the hidden position before it is activated, so it
            // slides up instead of appearing in place. Both moves run together, and only the
            // second is awaited since both last 0.2 s.
            set2.transform.localPosition = hiddenPosition;
            set2.SetActive(true);
            StartCoroutine( Move(set1, hiddenPosition, 0.2f));
            yield return StartCoroutine(Move(set2, shownPosition, 0.2f));
            set1.SetActive(false);
        }
        else
        {
            set1.transform.localPosition = hiddenPosition;
            set1.SetActive(true);
            StartCoroutine(Move(set2, hiddenPosition, 0.2f));
            yield return StartCoroutine(Move(set1, shownPosition, 0.2f));
            set2.SetActive(false);
        }
        isToggling = false;
        yield return null;
    }
}
