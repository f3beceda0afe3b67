/*
 * Holds the handlers that UI buttons call. Most play the click sound and then hand off to a game
 * mode, a page shown through UI.Instance, the store, or social and ad services. Tournament entry
 * is allowed by a per-tournament PlayerPrefs flag or by enough "vc" balance, and the fee is taken
 * once, when that flag is first set. Reward handlers grant currency or unlock a character, then
 * open a congratulation popup with localized text.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Messaging;

public class UIButton : MonoBehaviour
{
    private static Action<bool> OnRestoreComplete;
    private static Action<bool> OnAdRestoreComplete;
    private static Action<int> OnRubyPurchased;

  

    public void LanguagePage()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        UI.Instance.Show(UI.Instance.languagePrefab);
         
    }

    public void Back()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        Navigation.Instance.Back();
    }

    public void BonusRound()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        GameManager.Instance.DoBonusPlay();
    }

    public void ChallengePage()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        UI.Instance.Show(UI.Instance.challengePrefab);
    }

    public void TournamentPage()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        UI.Instance.Show(UI.Instance.tournamentPrefab);
    }

    public void ToggleSound()
    {
        // The click sound and icon update run in the callback, after SoundManager has switched, so
        // the icon shows the new state passed in as isSoundOn.
        SoundManager.Instance.ToggleSound(delegate (bool isSoundOn) {
            SoundManager.Instance.PlaySound(SoundManager.Instance.button);
            UISound.CheckSound(isSoundOn);
            }
        );
    }

   

    public void PlayEndless()
    {
        GameManager.Instance.DoEndlessPlay();
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void PlayInstant()
    {
        // Unlike PlayEndless, instant play is preceded by DoReset.
        GameManager.Instance.DoReset();
        GameManager.Instance.DoInstantPlay();
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void PlayChallenge(string index)
    {
        // The index arrives as a string, as button events pass it, and int.Parse throws if it is
        // not a whole number.
        GameManager.Instance.DoChallengePlay(int.Parse(index));
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void PlayTournament(string index)
    {
        GameManager.Instance.DoTournamentPlay();
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void Replay()
    {
        Navigation.Instance.LoadLevel(0);
    }

    public void PlaySound()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void Fixture(string index)
    {
        // Entry is allowed if this tournament's flag (key tournamentName + "tt") is 1, meaning the
        // fee was already paid, or if the fee is within the "vc" balance. PlayerPrefs.GetInt
        // returns 0 for a missing key, so a tournament never entered counts as unpaid. For
        // example, with fee 50, balance 80 and flag 0, the flag is set to 1 and ShowingFixture
        // charges 50. A later tap finds flag 1 and opens the fixture without charging.
        if (PlayerPrefs.GetInt(Controllers.self.tournamentController.tournaments[int.Parse(index)].tournamentName+"tt")==1
            || Controllers.self.tournamentController.tournaments[int.Parse(index)].entryFee <= Store.GetBalance("vc"))
        {
            if (PlayerPrefs.GetInt(Controllers.self.tournamentController.tournaments[int.Parse(index)].tournamentName + "tt") == 0)
            {
                PlayerPrefs.SetInt(Controllers.self.tournamentController.tournaments[int.Parse(index)].tournamentName + "tt", 1);
                StartCoroutine(ShowingFixture(index));
            }
            else
            {
                PlaySound();
                UIFixture.currentIndex = int.Parse(index);
                UI.Instance.Show(UI.Instance.fixturePrefab);
            }
        }
        else
        {
            // The tournament is neither paid nor affordable, so the not-enough-currency feedback
            // is shown.
            UIPurchasePageCurrency.NotEnoughCurrency();
        }

    }

    private IEnumerator ShowingFixture(string index)
    {
        // The balance is read before Take so that the shown value can be computed as old balance
        // minus fee, for example 80 - 50 = 30.
        int current = Store.GetBalance("vc");
        Store.Take("vc", (int)Controllers.self.tournamentController.tournaments[int.Parse(index)].entryFee);
        UIPurchasePageCurrency.UpdateCurrency(current - (int)Controllers.self.tournamentController.tournaments[int.Parse(index)].entryFee);
        Controllers.self.tournamentController.UITournamanetView.ps.Play();
        // The wait gives the particle effect time to play before the fixture page is shown.
        yield return PV.W_1;
        // currentIndex is static and is read by UIFixture when it initializes, so it must be set
        // before Show.
        UIFixture.currentIndex = int.Parse(index);
        UI.Instance.Show(UI.Instance.fixturePrefab);
    }

    public void Home()
    {
        PlaySound();
        Navigation.Instance.LoadLevel(0);
    }

    public void Like()
    {
        PlaySound();
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
    }

    public void Purchase()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        // isToHideLoading is false here because UIPurchase hides the loading panel itself once its
        // items are loaded.
        UI.Instance.Show(UI.Instance.purchasePrefab,isToHideLoading:false);
    }

    public void Fortune()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        UI.Instance.Show(UI.Instance.fortuneWheelPrefab);
    }

    public void RemoveAd()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        Store.Buy(".removead");
    }

    public void Restore()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        Store.Restore();
    }

    public void ReloadScene()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        Navigation.Instance.LoadLevel(0);
    }

    public void Revive()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        GameManager.Instance.DoRevive();
        AnalyticsService.ReportEvent("expert_revival_took");
    }

    public void WatchAd(int rubyCount)
    {
        AdService.ShowVideoAd((bool isVideoFinished) => {
            // A skipped or failed video returns early and grants nothing. A finished one shows 25
            // in the popup and adds 25 "vc".
            if (!isVideoFinished)
                return;
            Notification.Instance.rubyCount.text = 25.ToString();
            SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
            Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation))
                , Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY,isToReload:false);
            AnalyticsService.ReportEvent("menu_video_ad_clicked");
            Store.Give("vc", 25);


        });
    }

    public void DeactiveButton(GameObject button)
    {
        button.SetActive(false);
    }

    public void UnlockRandomCharacter()
    {
        ItemInfo playerItemInfo = PurchaseManager.Instance.UnlockRandomCharacter();
        // The popup image is set before OpenPopUp so that it shows the character just unlocked.
        Notification.Instance.characterImage.sprite = playerItemInfo.characterSprite;
        Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation))
                , Localize.Instance.GetTextValue("unlocked"), Notification.TYPE.CHARACTER_UNLOCK, isToReload: false);
        SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
    }

    public void FreeGift()
    {
        // Records the time and the first-time-offer flag through IncentiveService, then grants 25
        // "vc" and shows the same reward popup as a finished video.
        IncentiveService.SaveCurrentTime();
        IncentiveService.SetFlagToFirstTimeOffer();
        Store.Give("vc", 25);
        Notification.Instance.rubyCount.text = 25.ToString();
        Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation))
                , Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY, isToReload: false);
        SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
    }

    public void Share()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        Permission.Instance.AskWritePermission();
    }

    public void Leaderboard()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        SocialService.ShowLeaderBoard();
    }

    public void Achievement()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        SocialService.ShowAchievement();
    }

    public void RotateWheel()
    {
        // UIFortune.Rotate takes the 100 "vc" cost and passes this callback on, and the popup
        // shows the prize amount the wheel reports.
        UIFortune.Instance.Rotate((int prize) => {
            Notification.Instance.rubyCount.text = prize.ToString();
            SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
            Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation))
                , Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY,isToReload:false);
        });
    }

    public void MoreGames()
    {
        AnalyticsService.ReportEvent("more_games_clicked");
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
        CrossPromotion.ShowMoreGames();
    }
}
