/*
 * Sets up the in-game display. It shows the current score, as score/target in challenge and
 * tournament modes, and starts the tutorial when the tutorial controller says it should be shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGamePlay : MonoBehaviour
{
    public static UIGamePlay Instance;
    public TimerView timerView;
    public UITutorial tutorialUI;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }


    void Start()
    {
        Text scoreText = UIGamePlayScore.UpdateCurrentScore(ScoreManager.score);
        // For example, score 3 in a challenge whose target score is 10 shows 3/10, while other
        // modes keep the plain score written just above.
        if (Controllers.self.gamePlayController.currentType == GameType.CHALLENGE)
        {
            scoreText.text = ScoreManager.score + "/" + Controllers.self.challengeController.currentChallenge.score;
        }
        else if(Controllers.self.gamePlayController.currentType==GameType.TOUTNAMENT)
        {
            scoreText.text = ScoreManager.score + "/" + Controllers.self.tournamentController.scoreToComleteMatch;
        }
        if(Controllers.self.tutorialController.IsToShowTutorial())
        {
            Controllers.self.tutorialController.ShowTutorial(tutorialUI);
        }
        
        
    }

}
