using UnityEngine;

public class EnemySimpleMove : MonoBehaviour
{
    /// <summary>
    /// This is static, so StartAllActions on any instance resets the one timer that all instances
    /// share.
    /// </summary>
    public static float dt;
    static float dtTime;

    EnemyView enemyView;
    bool isToAttack;

    void Awake () {
        enemyView = GetComponent<EnemyView> ();
    }

    public void StartAllActions () {
        dt = 0;
        isToAttack = false;
        enemyView.Walk (false);
    }

    public void StopAllActions () {
        isToAttack = false;
        enemyView.Walk (true);
    }

    void FixedUpdate () {
        if (isToAttack) {
            enemyView.MoveFaceToBall (Controllers.self.ballController.ballView.ballTransform.position);
            MoveToBall (Controllers.self.ballController.ballView.ballTransform.position);
        }

        if (GlobalData.isInGamePlay && !GlobalData.isInPause)
            if (dt < 1f) {
                // dt reaches 1 after 15 seconds of unpaused gameplay (advanced once a physics step,
                // however many instances share it); the enemy then attacks if the ball has not moved.
                if (dtTime != Time.time)
                    dt += Time.deltaTime / 15f;
                dtTime = Time.time;
            } else {
                if (!Controllers.self.ballController.isMoved) {
                    isToAttack = true;
                }
            }
    }

    void MoveToBall (Vector3 position) {
        // Movement stops once the enemy is within 0.2 units of the ball.
        if (Vector3.Distance (position, transform.position) > 0.2f) {
            // Caps the height at 4.38 before each step toward the ball.
            if (transform.position.y >= 4.38f) {
                Vector3 finalPosition = transform.position;
                finalPosition.y = 4.38f;
                transform.position = finalPosition;
            }

            transform.Translate ((position - transform.position).normalized * Time.deltaTime *
            enemyView.moveSpeed);
        }
    }

    public void OnTriggerEntered (Collider2D info) {
        // The ball area entering the trigger starts the attack at once, without waiting for the timer.
        if (info.gameObject.layer == CONSTANT.BALL_AREA_LAYER) {
            isToAttack = true;
            enemyView.Walk (true);
        }
    }

    public void OnTriggerExited (Collider2D info) {
        if (info.gameObject.layer == CONSTANT.BALL_AREA_LAYER) {
            
        }
    }
}
