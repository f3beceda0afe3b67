/*
 * Runs challenge mode from an inspector-configured array of challenge definitions. PlayChallenge
 * sets the enemy count and countdown for the chosen entry; OnChallengeComplete, reached through
 * GamePlayController, shows a loss or reward popup, ends the game without the generic game-over
 * screen, reopens the challenge menu after a delay and respawns the ball. Completion is stored in
 * PlayerPrefs under each challenge's name.
 */
using System.Collections;
using System.Linq.Expressions;
using UnityEngine;

public class ChallengeController : MonoBehaviour
{
    public Challegenge[] challenge;
    public ChallengeTimer challengeTimer;
    public Challegenge currentChallenge;

    public void PlayChallenge(int index)
    {
        currentChallenge = challenge[index];
        // A players value of 0 keeps the enemies already on the field.
        if (currentChallenge.players > 0)
        {
            Controllers.self.enemyController.ActiveEnemy(currentChallenge.players);
            Controllers.self.enemyController.Reposition();
        }
        // A time of 0 or less means no time limit: the timer view is hidden and its component
        // disabled.
        if (currentChallenge.time > 0)
        {
            challengeTimer.StartCountDown(currentChallenge.time);
        }
        else
        {
            challengeTimer.timerView.gameObject.SetActive(false);
            challengeTimer.enabled = false;
        }
    }

    /// <summary>
    /// The two flags are checked separately; when neither is set, only the ball respawn runs.
    /// </summary>
    public void OnChallengeComplete(bool isGameOver, bool success)
    {
        if (isGameOver)
        {
            SoundManager.Instance.PlaySound(SoundManager.Instance.challengeTournamentFail);
            Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.oops)), Localize.Instance.GetTextValue("you_lost"), Notification.TYPE.ERROR);
            GameManager.Instance.DoGameOver(false);
            StartCoroutine(Showing());
        }

        if (success)
        {
            SocialService.UnlockAchievement(currentChallenge.achievementKey);
            Store.Give("vc", currentChallenge.rewardCoin);
            Notification.Instance.rubyCount.text = currentChallenge.rewardCoin.ToString();
            SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
            Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation)), Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY);
            SetCurrentState(currentChallenge, (int)GameState.COMPLETED);
            GameManager.Instance.DoGameOver(false, false);
            StartCoroutine(Showing());
        }

        StartCoroutine(Controllers.self.ballController.HideAndShow());

    }

    private IEnumerator Showing()
    {
        yield return PV.W_1P5;
        UI.Instance.Show(UI.Instance.challengePrefab, true, false);
    }

    public int GetCurrentState(Challegenge challegenge)
    {
        // PlayerPrefs.GetInt returns 0 for a challenge never saved.
        return PlayerPrefs.GetInt(challegenge.challengeName);
    }

    public void SetCurrentState(Challegenge challegenge, int state)
    {
        PlayerPrefs.SetInt(challegenge.challengeName, state);
    }

    [System.Serializable]
    public class Challegenge
    {
        public string challengeName;
        public int rewardCoin;
        /// <summary>
        /// The exact score that completes the challenge; GamePlayController compares with equality.
        /// </summary>
        public int score;
        public float time;
        public int players;
        public string achievementKey;
    }
}
