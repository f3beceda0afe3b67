/*
 * Moves the player's ball in an arc toward each tap, within a limited sideways reach and the field
 * bounds, while its shadow eases toward the same target. Update reads a tap and sets the start,
 * target and rotation; FixedUpdate then advances the jump until it lands. A landing marked as
 * scoring awards a point, starts the celebration and a possible coin, asks GamePlayController to
 * check the mode's end and runs HideAndShow to respawn the ball. isToTap blocks new taps from that
 * landing until the respawn finishes.
 */
using System.Collections;
using UnityEngine;

public class BallController : MonoBehaviour
{
    public BallView ballView;
	public Animator netAnimator;
	public Vector3 resetPosition;
	
    public float maxXRange = 1f;
    public float jumpDuration = 1;
    public float jumpHeight = 1;
    public float jumpScale = 1.2f;

    /// <summary>
    /// Rate for the shadow's per-frame Lerp toward targetPosition; higher values make it catch up
    /// faster.
    /// </summary>
    public float shadowMoveSpeed = 1f;

    private float jumpTime;
    private bool isJumping;
    public bool isToPoint;
    private Vector3 targetPosition;
    private Vector3 startPosition;

    private Vector3 startScale = Vector3.one;
    private Vector3 targetScale = Vect.zoomExtra;
    private Vector3 targetRotation;
    private Vector3 rotationOffset = new Vector3(0, 0, 90);

    private bool isToTap = true;
    public bool isMoved;
	
	void Start()
    {
        startPosition = ballView.ballTransform.position;
        targetPosition = startPosition;
        UpdateItem(PurchaseManager.Instance.GetLastItemInfo().characterSprite);
    }

    public void UpdateItem(Sprite sprite)
    {
        ballView.ballSprite.sprite = sprite;
	}
	
    void Update()
    {
        // A tap during a jump is accepted too: it restarts the jump from wherever the ball
        // currently is.
        if (Input.GetMouseButtonDown(0) && IsToTap())
        {
            isMoved = true;
            ballView.ballSpriteAnim.enabled = false;
            Controllers.self.environmentController.StopAudienceCelebration();
            Controllers.self.tutorialController.UpdateInput(Input.mousePosition);
            SoundManager.Instance.PlaySound(SoundManager.Instance.tap);

            Vector3 mousePosition = CameraController.mainCamera.ScreenToWorldPoint(Input.mousePosition);
            startPosition = ballView.ballTransform.position;
            targetPosition = startPosition;

            //Moving ball to where tapped on screen
            targetPosition.x = mousePosition.x;
            // Limits reach to maxXRange from the current x; e.g. ball at 0.2, tap at 1.7 and range
            // 1 give 1.2, and the field clamp below then caps the result at ±fieldSize.
            if (targetPosition.x - startPosition.x > maxXRange)
            {
                targetPosition.x = startPosition.x + maxXRange;
            }
            else if (targetPosition.x - startPosition.x < -maxXRange)
            {
                targetPosition.x = startPosition.x - maxXRange;
            }

            //Clamping X value to play area
            if (targetPosition.x > Controllers.self.environmentController.fieldSize)
            {
                targetPosition.x = Controllers.self.environmentController.fieldSize;
            }
            else if (targetPosition.x < -Controllers.self.environmentController.fieldSize)
            {
                targetPosition.x = -Controllers.self.environmentController.fieldSize;
            }

            //Clamp ball going out of top
            if (targetPosition.y > 3.5f)
            {
                targetPosition.y = 3.5f;
            }

            //Calculation of ball rotation on tap
            targetRotation = mousePosition.x > ballView.transform.position.x ? ballView.ballTransform.eulerAngles - rotationOffset : ballView.ballTransform.eulerAngles + rotationOffset;

            jumpTime = 0;
            isJumping = true;

            //Bring ball in front when ball tapped
            ballView.ballSprite.sortingOrder = 6;
        }
        // Runs every frame, tapped or not, so the shadow keeps drifting toward the landing spot
        // during and after the jump.
        ballView.shadowTransform.position = Vector3.Lerp(ballView.shadowTransform.position, targetPosition, Time.deltaTime * shadowMoveSpeed);
    }

    private void FixedUpdate()
    {
        // Because FixedUpdate drives the jump, Time.deltaTime inside Jump reads the fixed step, so
        // progress does not depend on frame rate.
        if (isJumping)
        {
            Jump();
        }
    }

    public void Jump()
    {
        if (jumpTime < 1)
        {
            // Each step adds the fixed step divided by jumpDuration; with jumpDuration 1 the jump
            // lasts about one second of game time.
            jumpTime += Time.deltaTime / jumpDuration;

            // sin(jumpTime·π) shapes the arc: 0 at takeoff, 1 at jumpTime 0.5 and back to 0 at 1.
            Vector3 offset = Vect.up * Mathf.Sin(jumpTime * Mathf.PI);
            Vector3 scaleTarget = Vect.one * Mathf.Sin(jumpTime * Mathf.PI);
            Vector3 scaleStart = Vect.pointFive * Mathf.Sin(jumpTime * Mathf.PI);

			// The last step can push jumpTime just past 1, where the sine turns negative; clamping
			// keeps the ball from dipping below its straight path.
			offset.y = offset.y < 0 ? 0 : offset.y;

			// Once past the peak inside the net area, the sorting order drops from 6 to 2, so
			// sprites with higher order draw over the ball.
			if (ballView.isInNetArea && jumpTime > 0.5f)
			{
				ballView.ballSprite.sortingOrder = 2;
			}
			
            if (!GlobalData.isToCheckHit)
            {
				// The target y is capped at 3.5, so only the arc's added height can lift the ball
				// past 3.5; the target x must also lie within 0.31 of centre for the jump to
				// score.
				if (ballView.ballTransform.position.y > 3.5f && (targetPosition.x < 0.31f && targetPosition.x > -0.31f))
				{
					isToPoint = true;
				}
            }

            ballView.ballTransform.rotation = Quaternion.Slerp(ballView.ballTransform.rotation, Quaternion.Euler(targetRotation), jumpTime);
            ballView.ballSprite.gameObject.transform.localScale = Vector3.Lerp(startScale, startScale, jumpTime) + scaleTarget * jumpScale;
            ballView.shadowTransform.localScale = Vector3.Lerp(startScale, Vect.pointFive, jumpTime) + scaleTarget * jumpScale;
            ballView.ballTransform.position = Vector3.Lerp(startPosition, targetPosition, jumpTime) + offset * jumpHeight;
        }
        else
        {
            isMoved = false;
            isJumping = false;
			jumpTime = 0;
			EnemySimpleMove.dt = 0;
            SoundManager.Instance.PlaySound(SoundManager.Instance.drop);

            if (isToPoint && isToTap)
            {
                isToPoint = false;
                // Blocks taps until HideAndShow sets isToTap back to true.
                isToTap = false;

                //Disable tutorial
                if (Controllers.self.tutorialController.tutorialUI != null)
                {
                    Controllers.self.tutorialController.tutorialUI.gameObject.SetActive(false);
                }

                ScoreManager.Instance.IncreaseScore();
                SoundManager.Instance.PlaySound(SoundManager.Instance.point);
                SoundManager.Instance.PlaySound(SoundManager.Instance.audienceCelebrate);
                ballView.ballSpriteEffectAnim.gameObject.transform.position = ballView.ballTransform.position;
				netAnimator.SetTrigger("TriggerBall");
                StartCoroutine(Controllers.self.ballController.HideAndShow());
                Controllers.self.coinController.ShowCoin();
                Controllers.self.environmentController.celebrationParticles.Play();
                Controllers.self.environmentController.StartAudienceCelebration();

                // Called with its default false, so endless mode does nothing here, while
                // challenge and tournament modes compare the new score with their target.
                Controllers.self.gamePlayController.CheckGameOver();
            }
            else
            {
                // Without a point, isToCheckHit is set to true, which stops Jump from marking
                // isToPoint until other code clears it.
                GlobalData.isToCheckHit = true;
            }
        }
    }

    bool IsToTap()
    {
        return isToTap && !GlobalData.isGameOver && !GlobalData.isInPause && GlobalData.isInGamePlay;
    }

    public IEnumerator Hide()
    {
        // The shadow fade runs alongside; only the ball's 0.2 s fade is waited on.
        StartCoroutine(Actions.FadeTo(ballView.shadowSprite, 0.0f, 0.2f));

        yield return StartCoroutine(Actions.FadeTo(ballView.ballSprite, 0.0f, 0.2f));
    }
    
    public IEnumerator HideAndShow()
    {
        yield return StartCoroutine(Hide());

        // Zero scale keeps the ball invisible until the zoom below; start and target are reset so
        // the shadow's Lerp in Update settles on the spawn point.
        ballView.ballSprite.gameObject.transform.localScale = Vect.zero;
        ballView.ballTransform.position = resetPosition;
        startPosition = ballView.ballTransform.position;
        targetPosition = startPosition;
        ballView.shadowTransform.position = ballView.ballTransform.position;
        ballView.ballSprite.color = Color.white;
        ballView.shadowSprite.color = Color.white;
        
        Difficulty.UpdateGamePlayDifficulty();
        Controllers.self.enemyController.Reposition();

        yield return StartCoroutine(Actions.ZoomTo(ballView.ballSprite.gameObject, Vect.zoomExtra, 0.2f));
        yield return StartCoroutine(Actions.ZoomTo(ballView.ballSprite.gameObject, Vect.one, 0.2f));

        ballView.ballSpriteAnim.enabled = true;
        // Taps return only after the whole sequence, so no jump can start mid-respawn.
        GlobalData.isToCheckHit = true;
        isToTap = true;
    }
}
