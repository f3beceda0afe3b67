/*
 * Writes the final score and best score to the game over texts through static calls.
 */
using UnityEngine;
using UnityEngine.UI;



public class UIGameOverScore : MonoBehaviour
{
    public Text scoreText;
    public Text bestScoreText;
    static UIGameOverScore Instance;


    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// Instance must already be set by Awake before these calls. The text is returned so callers
    /// can change it further.
    /// </summary>
    public static Text UpdateCurrentScore(int score)
    {
        Instance.scoreText.text = score.ToString();
        return Instance.scoreText;
    }

    public static Text UpdateBestScore(int score)
    {
        // The best score is prefixed with the localized "best" label and a space.
        Instance.bestScoreText.text = Localize.Instance.GetTextValue("best") + " " + score.ToString();
        return Instance.bestScoreText;
    }
}
