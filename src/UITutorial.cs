/*
 * Only holds the tutorial's left and right hand objects and has no behaviour.
 */
using UnityEngine;

public class UITutorial : MonoBehaviour
{
    public GameObject leftHand;
    public GameObject rightHand;
}
