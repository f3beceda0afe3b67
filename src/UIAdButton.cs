/*
 * Toggles the remove-ads button; the static call does nothing until a button has woken and
 * registered itself.
 */
using UnityEngine;

public class UIAdButton : MonoBehaviour
{
    static UIAdButton Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    // Hides the remove-ads button once ads are removed
    public static void CheckToRemoveAd(bool isAdRemoved)
    {
        if (Instance != null)
        {
            Instance.gameObject.SetActive(!isAdRemoved);
        }
    }
}
