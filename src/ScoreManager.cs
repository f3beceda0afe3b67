/*
 * Keeps the current run's score, the best score and the rubies earned in the bonus round in static
 * fields, so they outlive this component. IncreaseScore adds a point, pays one currency unit per
 * point during a bonus round and refreshes the score label, adding the target in challenge and
 * tournament modes. SaveHighScore stores a new best in PlayerPrefs, flags the game-over
 * celebration and the rating offer, and reports the score to the leaderboard and achievements.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public static ScoreManager Instance;
    public static int score;
    public static int bestScore;
    public static int bonusRuby;

    // The score a revive resumes from, kept across the reload
    private static int lastScore;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        // Runs on every Awake, even when Instance was already set, and reads 0 when no best has
        // been saved.
        bestScore = PlayerPrefs.GetInt(CONSTANT.KEY_HS);
    }

    public static void SaveLastScore()
    {
        lastScore = score;
    }

    public static int GetLastScore()
    {
        return lastScore;
    }

    public void IncreaseScore()
    {
        score++;
        if (GlobalData.isInBonusRound)
        {
            bonusRuby++;
            Store.Give(StoreIDS.VIRTUAL_CURRENCY, 1);
        }

        Text scoreText = UIGamePlayScore.UpdateCurrentScore(score);
        if (scoreText == null)
        {
            return;
        }
        if (Controllers.self.gamePlayController.currentType == GameType.CHALLENGE)
        {
            // For example, score 7 against a challenge target of 20 shows "7/20".
            scoreText.text = score + "/" + Controllers.self.challengeController.currentChallenge.score;
        }
        else if (Controllers.self.gamePlayController.currentType == GameType.TOUTNAMENT)
        {
            scoreText.text = score + "/" + Controllers.self.tournamentController.scoreToComleteMatch;
        }
    }

    public void SaveHighScore()
    {
        // A score equal to the best is not a new best, so nothing is saved or reported.
        if (score <= bestScore)
        {
            return;
        }

        bestScore = score;
        PlayerPrefs.SetInt(CONSTANT.KEY_HS, bestScore);
        UIGameOver.isToShowBestScoreCeleb = true;
        RateApp.isNeedToShowRate = true;
        Social.ReportScore(bestScore, CONSTANT.LEADERBOARD_ID, (bool success) => { });
        // Every achievement whose threshold is at or below the best is reported each time, not
        // only the ones just passed; with thresholds 10 and 50 and a best of 60, both are sent.
        foreach (var achievement in CONSTANT.ACHIEVEMENT_IDS)
        {
            if (bestScore >= achievement.Key)
            {
                SocialService.UnlockAchievement(achievement.Value);
            }
        }
    }
}
