/*
 * Holds an enemy's lookup key, its body transform and its animator.
 */
using UnityEngine;

public class EnemyRig : MonoBehaviour
{
    public string key;
    public Transform bodyTransform;
    public Animator anim;
}
