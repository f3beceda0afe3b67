/*
 * Routes end-of-round checks to the controller for the current game mode.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour
{
    public GameType currentType;

    /// <summary>
    /// After each point this is called with false: endless mode then does nothing, while challenge
    /// and tournament modes check for an exact score match.
    /// </summary>
    public void CheckGameOver(bool isGameOver = false)
    {
        switch (currentType)
        {
            case GameType.CHALLENGE:
                CheckChallengeGameOver(Controllers.self.challengeController.currentChallenge.score, isGameOver);
                break;
            case GameType.TOUTNAMENT:
                CheckTournamentGameOver(Controllers.self.tournamentController.scoreToComleteMatch, isGameOver);
                break;
            case GameType.ENDLESS:
                if (isGameOver)
                {
                    GameManager.Instance.DoGameOver();
                }
                break;
        }
    }

    private void CheckChallengeGameOver(int minScore, bool isGameOver)
    {
        // Success is equality, so it fires on the point that reaches the target.
        Controllers.self.challengeController.OnChallengeComplete(isGameOver, ScoreManager.score == minScore);
    }

    private void CheckTournamentGameOver(int minScore, bool isGameOver)
    {
        Controllers.self.tournamentController.OnTournamentComplete(isGameOver, ScoreManager.score == minScore);
    }
}
