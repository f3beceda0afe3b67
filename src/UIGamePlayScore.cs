/*
 * Writes the current score and best score to the in-game texts through static calls.
 */
using UnityEngine;
using UnityEngine.UI;



public class UIGamePlayScore : MonoBehaviour
{
    public Text scoreText;
    public Text bestScoreText;
    static UIGamePlayScore Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public static Text UpdateCurrentScore(int score)
    {
        // With no instance yet, nothing is written and null is returned. UpdateBestScore has no
        // such check and needs Instance set.
        if (Instance != null)
        {
            Instance.scoreText.text = score.ToString();
            return Instance.scoreText;
        }
        return null;
    }

    public static Text UpdateBestScore(int score)
    {
        Instance.bestScoreText.text = score.ToString();
        return Instance.bestScoreText;
    }
}
