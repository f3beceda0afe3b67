/*
 * Reacts to the ball's 2D trigger contacts according to the other collider's layer. It tracks
 * whether the ball is in the net area and stops hit checking when the ball touches a wall. While
 * checking is still on, a goalkeeper contact ends the round, and any coin contact collects the
 * coin for one unit of "vc".
 */
using UnityEngine;

public class BallView : MonoBehaviour {

    public Transform ballTransform;
    public Transform shadowTransform;
    public SpriteRenderer ballSprite;
    public SpriteRenderer shadowSprite;
    public Animator ballSpriteEffectAnim;
    public Animator ballSpriteAnim;
    public bool isInNetArea=false;

    private void OnTriggerEntered(Collider2D info)
    {

        if(info.gameObject.layer==(int)Layers.Net)
        {
            isInNetArea = true;
        }

        // Each layer is tested in its own if rather than an else-if, so every test runs on each
        // contact. Clearing isToCheckHit here means a later goalkeeper contact no longer ends the
        // game.
        if(info.gameObject.layer==(int)Layers.Wall && !GlobalData.isGameOver && GlobalData.isToCheckHit)
        {
            GlobalData.isToCheckHit = false;
        }

        if (info.gameObject.layer == (int)Layers.GoalKeeper && GlobalData.isToCheckHit && !GlobalData.isGameOver)
        {
            // The effect is moved to the ball first so that it plays where the contact happened.
            ballSpriteEffectAnim.gameObject.transform.position = ballTransform.position;
            ballSpriteEffectAnim.SetTrigger("triggerEffect");
            StartCoroutine(Controllers.self.ballController.Hide());
            Controllers.self.gamePlayController.CheckGameOver(true);
        }

        if (info.gameObject.layer == (int)Layers.Coin)
        {
            SoundManager.Instance.PlaySound(SoundManager.Instance.coin);
            Store.Give("vc", 1);
            CoinView coin = info.gameObject.GetComponent<CoinView>();
            coin.Hide();
        }
    }

    private void OnTriggerExited(Collider2D info)
    {
        if(info.gameObject.layer==(int)Layers.Net)
        {
            isInNetArea = false;
        }
    }
}
