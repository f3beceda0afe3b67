/*
 * Changes the match as the score changes, picking a rule by game type. Each rule checks for exact
 * score values, so it acts only on a call made while the score equals one of them.
 */
using UnityEngine;

public static class Difficulty
{
    public static void UpdateGamePlayDifficulty () {
        // Any other game type changes nothing.
        switch (Controllers.self.gamePlayController.currentType) {
        case GameType.ENDLESS:
            UpdateEndlessDifficulty ();
            break;
        case GameType.CHALLENGE:
            UpdateChallengeDifficulty ();
            break;
        case GameType.TOUTNAMENT:
            UpdateTournamentDifficulty ();
            break;
        }
    }

    static void UpdateEndlessDifficulty () {
        // One more enemy is activated at each of scores 5, 10 and 25.
        if (ScoreManager.score == 5 || ScoreManager.score == 10 || ScoreManager.score == 25) {
            Controllers.self.enemyController.ActiveEnemy (1, string.Empty);
        }
    }

    static void UpdateChallengeDifficulty () {
        int players = Controllers.self.challengeController.currentChallenge.players;
        // The extra enemies at scores 0, 3, 5 and 7 apply only to challenges whose player count is
        // zero.
        if (players == 0) {
            if (ScoreManager.score == 0 || ScoreManager.score == 3 || ScoreManager.score == 5 || ScoreManager.score == 7) {
                Controllers.self.enemyController.ActiveEnemy (1, string.Empty);
            }
        }
    }

    static void UpdateTournamentDifficulty () {
        // The match ends as soon as the score equals the target.
        if (ScoreManager.score == Controllers.self.tournamentController.scoreToComleteMatch) {
            Controllers.self.tournamentController.OnTournamentComplete (false, true);
        }
    }
}
