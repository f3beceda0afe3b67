/*
 * Reveals the hidden coin view on average once every five calls, chosen at random.
 */
using UnityEngine;

public class CoinController : MonoBehaviour {
    public CoinView coinView;

    public void ShowCoin()
    {
        if (Random.Range(0, 5) == 0 && !coinView.gameObject.activeSelf)
        {
            coinView.gameObject.SetActive(true);
        }
    }
}
