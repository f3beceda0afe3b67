/*
 * Pairs a challenge's play button with the object shown once the challenge is completed.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIChallengeItem : MonoBehaviour
{
    public GameObject button;
    public GameObject completeButton;
}
