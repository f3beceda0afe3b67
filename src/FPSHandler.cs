/*
 * Sets the application's target frame rate once, on Awake, from the inspector value.
 */
using UnityEngine;

public class FPSHandler : MonoBehaviour
{
    public int fps = 60;

    void Awake () {
        Application.targetFrameRate = fps;
    }
}
