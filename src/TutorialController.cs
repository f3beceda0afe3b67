/*
 * Shows the tutorial overlay and points a hint hand by the ball's side: x above 1 shows the left
 * hand, x below -1 the right hand, and anything between leaves them as they are. IsToShowTutorial
 * is true while the best score is below 5.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour
{
    public UITutorial tutorialUI;

    public void UpdateInput(Vector3 mousePosition)
    {
        if (!tutorialUI)
        {
            return;
        }

        if (Controllers.self.ballController.ballView.ballTransform.position.x > 1.0f)
        {
            tutorialUI.leftHand.SetActive(true);
            tutorialUI.rightHand.SetActive(false);
        }

        if (Controllers.self.ballController.ballView.ballTransform.position.x < -1.0f)
        {
            tutorialUI.leftHand.SetActive(false);
            tutorialUI.rightHand.SetActive(true);
        }
    }

    public bool IsToShowTutorial()
    {
        return ScoreManager.bestScore < 5;
    }

    public void ShowTutorial(UITutorial tutorialUI)
    {
        this.tutorialUI = tutorialUI;
        this.tutorialUI.gameObject.SetActive(true);
    }
}
