/*
 * Walks an enemy left and right around the point where its actions started, while it faces the
 * ball. It turns back at maxX from that point or at the field edge, whichever comes first. Nothing
 * moves before StartAllActions or while the game is paused.
 */
using UnityEngine;

public class EnemyLeftRightMove : MonoBehaviour
{
    public float maxX = 1f;

    EnemyView enemyView;
    Vector3 pivotPosition;
    Vector3 currentDirection;
    bool isToMove;

    void Awake () {
        enemyView = GetComponent<EnemyView> ();
    }

    public void StartAllActions () {
        enemyView.Walk (true);
        isToMove = true;
        // The patrol is centred on this position: with x 2 and maxX 1, it turns at x 3 and x 1.
        pivotPosition = transform.position;
        currentDirection = Random.Range (0, 2) == 0 ? Vect.right : -Vect.right;
    }

    public void StopAllActions () {
        isToMove = false;
        enemyView.Walk (true);
    }

    void FixedUpdate () {
        if (isToMove && !GlobalData.isInPause) {
            // Each limit only sets a direction, so one that overshoots keeps pointing inward until
            // it is back within range.
            if (-pivotPosition.x + transform.position.x > maxX ||
                transform.position.x > Controllers.self.environmentController.fieldSize) {
                currentDirection = -Vect.right;
            }

            if (-pivotPosition.x + transform.position.x < -maxX ||
                transform.position.x < -Controllers.self.environmentController.fieldSize) {
                currentDirection = Vect.right;
            }

            // Translate works in the object's local space by default.
            transform.Translate (currentDirection * enemyView.moveSpeed * Time.deltaTime);
            enemyView.MoveFaceToBall (Controllers.self.ballController.ballView.ballTransform.position);
        }
    }
}
