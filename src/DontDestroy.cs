/*
 * Keeps the first copy across scene loads and destroys any later duplicate objects.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every object that has this component.
    /// </summary>
    static DontDestroy Instance;

    void Awake () {
        if (Instance == null) {
            Instance = this;
            DontDestroyOnLoad (gameObject);
        } else {
            Destroy (gameObject);
        }
    }
}
