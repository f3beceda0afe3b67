/*
 * Controls an enemy's walk animation and which way it faces, and forwards start and stop requests
 * as messages.
 */
using UnityEngine;

public class EnemyView : MonoBehaviour {


    public Transform body;
    public Animator anim;
    public float moveSpeed = 1f;
    Vector3 leftScale = new Vector3(0.393738f, 0.393738f, 0.393738f);
    Vector3 rightScale = new Vector3(-0.393738f, 0.393738f, 0.393738f);


    private void OnEnable()
    {
    }

    public void StartActions()
    {
        // SendMessage reaches every component on this object that has StartAllActions, and
        // DontRequireReceiver avoids an error when none does.
        gameObject.SendMessage("StartAllActions", SendMessageOptions.DontRequireReceiver);
    }

    public void StopActions()
    {
        SendMessage("StopAllActions", SendMessageOptions.DontRequireReceiver);
    }

    public void Walk(bool isToWalk)
    {
        anim.SetBool("isToWalk", isToWalk);
    }

    /// <summary>
    /// Turns the body toward the given point by mirroring its x scale. A point to the right gets
    /// the negative-x scale, and an equal or smaller x gets the positive one.
    /// </summary>
    public void MoveFaceToBall(Vector3 position )
    {
        if (position.x > transform.position.x)
        {
            body.localScale = rightScale;
        }
        else
        {
            body.localScale = leftScale;
        }
    }
}
