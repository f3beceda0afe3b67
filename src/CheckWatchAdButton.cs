/*
 * Every two seconds, shows the ad button only when ads are still on and a video is available.
 */
using UnityEngine;

public class CheckWatchAdButton : MonoBehaviour
{
    public GameObject watchAdButton;

    float t;

    void Start () {
        watchAdButton.SetActive (false);
    }

    void Update () {
        if (t < 1f) {
            // Reaches 1 after two seconds, so the store and ad checks run at that interval and not
            // every frame.
            t += Time.deltaTime / 2f;
        } else {
            if (!Store.IsPurchased (".removead") && AdService.IsVideoAvailable ()) {
                watchAdButton.SetActive (true);
            } else {
                watchAdButton.SetActive (false);
            }
            t = 0;
        }
    }
}
