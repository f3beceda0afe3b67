/*
 * Sets up the tournament list screen on Start. It registers itself with the tournament controller,
 * plays the tournament music, tints the panel with the current environment's background colour and
 * sets each entry's buttons from its saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITournament : MonoBehaviour
{
    public UITournamentItem[] items;
    public Image panelImage;
    public ParticleSystem ps;

    void Start()
    {
        Controllers.self.tournamentController.UITournamanetView = this;
        SoundManager.Instance.PlayBg(SoundManager.Instance.tournamentSound);
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        // Alpha 0.9 lets the background show slightly through the panel.
        temp.a = 0.9f;
        panelImage.color = temp;
        for (int i = 0; i < items.Length; i++)
        {
            // Entry i reads tournament i, so there must be at least as many tournaments as list
            // items.
            Tournament tournament = Controllers.self.tournamentController.tournaments[i];
            // A state of -1 marks a finished tournament, which shows the complete button instead
            // of the play button.
            bool isCompleted = Controllers.self.tournamentController.GetCurrentState(tournament) == -1;
            items[i].button.SetActive(!isCompleted);
            items[i].completeButton.SetActive(isCompleted);
            // The entry fee shows while the PlayerPrefs key made of the tournament name plus "tt"
            // is 0 or missing.
            items[i].entryFee.SetActive(PlayerPrefs.GetInt(tournament.tournamentName + "tt") == 0);
        }
        UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"));
    }
}
