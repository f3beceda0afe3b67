/*
 * Pops a coin in at a random spot each time its object is enabled and pops it out when collected.
 * It then deactivates the object, so the next enable places the coin again.
 */
using System.Collections;
using UnityEngine;

public class CoinView : MonoBehaviour
{
    public GameObject parentObj;

    public BoxCollider2D boxCollider;
    public ParticleSystem ps;

    private void OnEnable()
    {
        // Hide turns the collider off, so it is turned back on for each new appearance. The z
        // value is kept, while x and y each get a value in [-2, 2].
        boxCollider.enabled = true;
        parentObj.transform.localScale = Vect.zero;
        Vector3 temppos = transform.position;
        
        temppos.x = Random.Range(-2f, 2f);
        temppos.y= Random.Range(-2f, 2f);
        transform.position = temppos;
        StartCoroutine(ShowCoin());
    }

    IEnumerator ShowCoin()
    {
        yield return StartCoroutine(Actions.ZoomTo(parentObj, Vect.zoomExtra, 0.2f));
        yield return StartCoroutine(Actions.ZoomTo(parentObj, Vect.one, 0.2f));
    }

     public void Hide()
    {
        ps.Play();
        // Disabling the collider first stops the same coin from being collected again during the
        // 0.4 s shrink.
        boxCollider.enabled = false;
        StartCoroutine(HidingCoin());
    }

    IEnumerator HidingCoin()
    {
        yield return StartCoroutine(Actions.ZoomTo(parentObj, Vect.zoomExtra, 0.2f));
        yield return StartCoroutine(Actions.ZoomTo(parentObj, Vect.zero, 0.2f));
        gameObject.SetActive(false);
    }
}
