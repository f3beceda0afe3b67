/*
 * Holds the Image whose fill shows the timer and has no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerView : MonoBehaviour
{
    public Image filledImage;
}
