/*
 * Counts down a challenge. The timer image drains from full to empty over the given seconds. When
 * it runs out, the challenge is reported as ended and the component disables itself.
 */
using UnityEngine;

public class ChallengeTimer : MonoBehaviour
{
    public TimerView timerView;

    float duration;
    float deltaSecond;
    float fillAmount;

    /// <summary>
    /// Re-enables the component, which is needed because Update turns it off when time runs out.
    /// </summary>
    public void StartCountDown (float duration) {
        this.duration = duration;
        deltaSecond = 0;
        enabled = true;
        timerView.gameObject.SetActive (true);
    }

    void Update () {
        if (!GlobalData.isGameOver)
            if (deltaSecond < 1f) {
                // The progress goes from 0 to 1 over duration seconds; with 30, the fill is 0.5
                // after 15 s.
                deltaSecond += Time.deltaTime / duration;
                fillAmount = 1 - deltaSecond;
                timerView.filledImage.fillAmount = fillAmount;
            } else {
                Controllers.self.challengeController.OnChallengeComplete (false, true);
                enabled = false;
            }
    }
}
