/*
 * Moves the object back and forth along local x between -maxX and maxX.
 */
using UnityEngine;

public class MoveX : MonoBehaviour
{
    public float moveDuration;
    public float maxX = 1f;
    float currentX;

    void Start () {
        currentX = maxX;
    }

    void Update () {
        // Speed is maxX / moveDuration per second: maxX 1 and moveDuration 0.5 give 2 units/s, so
        // each crossing takes one second.
        transform.localPosition += new Vector3 (currentX, 0, 0) * Time.deltaTime / moveDuration;

        // The turn happens after the move, so the position can pass the bound by one frame's step.
        if (transform.localPosition.x >= maxX) {
            currentX = -maxX;
        }
        if (transform.localPosition.x <= -maxX) {
            currentX = maxX;
        }
    }
}
