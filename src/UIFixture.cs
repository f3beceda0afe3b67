/*
 * Shows the bracket for the tournament at the static currentIndex. Start first activates one match
 * group per match in the tournament and registers this view and the tournament with the tournament
 * controller. It then reads the tournament's current stage, fills that stage's slots with random
 * AI jerseys, and turns the stage's last slot into the player's vs match. The opponent's jersey
 * sprite name is kept in the static currentJerseyName.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class UIFixture : MonoBehaviour
{
    public UIMatches[] uiMatches;
   
    /// <summary>
    /// Set by UIButton before this page is shown; InitializeFixture reads it to pick the
    /// tournament.
    /// </summary>
    public static int currentIndex;
    public Sprite vsSprite;
    public Sprite aiSprite;
    public Tournament tournament;
    public Image panelImage;
    public static string currentJerseyName;

    // Start is called before the first frame update
    void Start()
    {
        if (!SoundManager.Instance.tournamentSound.isPlaying)
        {
            SoundManager.Instance.PlayBg(SoundManager.Instance.tournamentSound);
        }
        UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"));
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        temp.a = 0.9f;
        panelImage.color = temp;
        // InitializeFixture must run first, because it sets tournament and the groups' active
        // states that GetCurrentState relies on.
        InitializeFixture();
        GetCurrentState();
    }

    void GetCurrentState()
    {
        int index = Controllers.self.tournamentController.GetCurrentState(tournament);
       
        // The jersey list is cleared and refilled before any GetRandomJersey call below.
        Controllers.self.tournamentController.uniqueJerseyList.Clear();
        Controllers.self.tournamentController.InitJersey();
        // Only the group whose position equals the current stage index gets AI jerseys, and only
        // if it is active. Indices 2, 1 and 0 are checked.
        for (int i = 2; i >= 0; i--)
        {
            if (uiMatches[i].gameObject.activeSelf && index == i)
            {
                UIMatches match = uiMatches[i];
                for (int j = 0, length = match.matches.Length; j < length; j++)
                {
                    
                    Matches m = match.matches[j];
                    
                    m.buttonImage.sprite = aiSprite;
                    m.buttonImage.gameObject.SetActive(true);
                    m.aiPlayer.SetActive(true);
                    m.aiPlayerImage.sprite = Controllers.self.tournamentController.GetRandomJersey();
                }
            }
        }

        for (int i = 2; i >= 0; i--)
        {
            
            if (index == i)
            {
                
                UIMatches match = uiMatches[i];
                // The last slot of the current group becomes the player's match: the AI icon is
                // hidden, the vs sprite is shown, and a jersey is picked from the whole
                // jerseyList. Random.Range with ints excludes the upper bound, so every index it
                // returns is valid.
                Matches m = match.matches[match.matches.Length-1];
                m.aiPlayer.SetActive(false);
                m.buttonImage.sprite = vsSprite;
                m.buttonImage.gameObject.SetActive(true);
                m.vsAiImage.sprite = Controllers.self.tournamentController.jerseyList[UnityEngine.Random.Range(0,Controllers.self.tournamentController.jerseyList.Length)];
                currentJerseyName = m.vsAiImage.sprite.name;
                m.vs.SetActive(true);

                if (uiMatches[i].matches[0].anim != null  && tournament.totalMatches > 2)
                {
                    uiMatches[i].matches[0].anim.enabled = true;
                }

                
                // The loop stops at the first group equal to index, since no other group can
                // match.
                break;
            }
            
        }
        Debug.Log("Curr" + currentJerseyName);

    }

    private void InitializeFixture()
    {
        Controllers.self.tournamentController.UIFixtureView = this;
        tournament = Controllers.self.tournamentController.tournaments[currentIndex];
        Controllers.self.tournamentController.currentTournament = tournament;
        int length = tournament.totalMatches;
        // All groups are hidden and then the first totalMatches are shown. For example,
        // totalMatches 2 leaves groups 0 and 1 active and group 2 hidden.
        for (int i = 0; i < uiMatches.Length; i++)
        {
            uiMatches[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < length; i++)
        {
            uiMatches[i].gameObject.SetActive(true);
        }
    }
}
