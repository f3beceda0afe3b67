/*
 * Passes 2D trigger enter and exit events up to methods on this object and its parents. No
 * receiver is needed.
 */
using UnityEngine;

public class CollisionEvent : MonoBehaviour
{
    void OnTriggerEnter2D (Collider2D info) {
        SendMessageUpwards ("OnTriggerEntered", info, SendMessageOptions.DontRequireReceiver);
    }
    void OnTriggerExit2D (Collider2D info) {
        SendMessageUpwards ("OnTriggerExited", info, SendMessageOptions.DontRequireReceiver);
    }
}
