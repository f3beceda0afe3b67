/*
 * Builds the challenge list page. It plays the tournament music and tints the panel with the
 * current environment's background color at 0.9 alpha. For each item it shows either the play
 * button or the completed marker, matching item i with challenge i of the challenge controller.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIChallenge : MonoBehaviour
{
    public UIChallengeItem[] items;
    public Image panelImage;

    // Start is called before the first frame update
    void Start()
    {
        SoundManager.Instance.PlayBg(SoundManager.Instance.tournamentSound);
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        temp.a = 0.9f;
        panelImage.color = temp;
        for (int i = 0; i < items.Length; i++)
        {
            int index = Controllers.self.challengeController.GetCurrentState(Controllers.self.challengeController.challenge[i]);
            // Any state other than COMPLETED leaves the item playable.
            if (index == (int)GameState.COMPLETED)
            {
                items[i].button.SetActive(false);
                items[i].completeButton.SetActive(true);
            }
            else
            {
                items[i].button.SetActive(true);
                items[i].completeButton.SetActive(false);
            }
        }
        UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"));
    }
}
