/*
 * Singleton that drives game sessions through shared GlobalData flags. Each mode's entry point
 * refuses to run during play, sets GamePlayController's mode, respawns the ball and then calls
 * DoPlay; challenge and tournament modes call DoReset first. DoGameOver stops play and saves
 * scores, and OnGameOverShowed then offers rating, ads or a revive. Revive and bonus rounds reload
 * scene 0 with a flag set, and DoReset, run from Start in the reloaded scene, reads that flag and
 * starts endless play.
 */
using System.Collections;
using System.Linq.Expressions;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    private void Start()
    {
        // Runs on every scene load, which is how a reload from DoRevive or DoBonusPlay resumes
        // into play.
        DoReset();
    }

    public void DoPlay()
    {
        if (GlobalData.isInGamePlay)
            return;

        SoundManager.Instance.PlayBg(SoundManager.Instance.bgSound);
        Controllers.self.ballController.ballView.ballSpriteAnim.enabled = true;
        UI.Instance.Show(UI.Instance.gamePlayPrefab, true, true);

        GlobalData.isToStart = true;
        GlobalData.isInGamePlay = true;
    }

    public void DoInstantPlay()
    {
        DoEndlessPlay();
    }

    /// <summary>
    /// Unlike the other modes it does not call DoReset; DoReset reaches it through DoInstantPlay.
    /// </summary>
    public void DoEndlessPlay()
    {
        if (GlobalData.isInGamePlay)
        {
            return;
        }
        StartCoroutine(Controllers.self.ballController.HideAndShow());
        Controllers.self.gamePlayController.currentType = GameType.ENDLESS;
        DoPlay();
    }

    public void DoChallengePlay(int index)
    {
        if (GlobalData.isInGamePlay)
        {
            return;
        }

        // Resetting first clears the game-over and play flags left by an earlier session before
        // the challenge is set up.
        DoReset();
        Controllers.self.gamePlayController.currentType = GameType.CHALLENGE;
        Controllers.self.challengeController.PlayChallenge(index);
        StartCoroutine(Controllers.self.ballController.HideAndShow());
        DoPlay();
    }

    public void DoTournamentPlay()
    {
        if (GlobalData.isInGamePlay)
        {
            return;
        }

        DoReset();
        Controllers.self.gamePlayController.currentType = GameType.TOUTNAMENT;
        Controllers.self.tournamentController.PlayTournament();
        StartCoroutine(Controllers.self.ballController.HideAndShow());
        DoPlay();
    }

	public void DoTutorial()
	{
    
	}

    /// <summary>
    /// Challenge and tournament endings pass showUI false and show their own menus; a won challenge
    /// or tournament also passes isSound false. Scores are saved in every case, and the saved last
    /// score is what a revive restores.
    /// </summary>
    public void DoGameOver(bool showUI = true, bool isSound = true)
    {
        if (isSound)
        {
            SoundManager.Instance.PlaySound(SoundManager.Instance.gameOver);
            SoundManager.Instance.PlaySound(SoundManager.Instance.goBall);
        }
        SoundManager.Instance.StopSound(SoundManager.Instance.bgSound);
        if (showUI)
        {
            StartCoroutine(Showing());
            StartCoroutine(StartMenuSound());
        }

        GlobalData.isInGamePlay = false;
        GlobalData.isGameOver = true;

        ScoreManager.SaveLastScore();
        ScoreManager.Instance.SaveHighScore();
    }

    private IEnumerator StartMenuSound()
    {
        yield return Wait.one;
        SoundManager.Instance.PlaySound(SoundManager.Instance.menuBgSound);
    }

    private IEnumerator Showing()
    {
        yield return Wait.one;
        UI.Instance.Show(UI.Instance.gameOverPrefab, true, false);
    }

    /// <summary>
    /// A due rate prompt replaces the ad offers. Otherwise, outside a revive round and without the
    /// ad-removal purchase, an interstitial may show, and the revive button appears if a video ad
    /// is ready.
    /// </summary>
    public void OnGameOverShowed()
    {
        UIGameOverScore.UpdateBestScore(ScoreManager.bestScore);
        UIGameOverScore.UpdateCurrentScore(ScoreManager.score);
        AnalyticsService.ReportScore(ScoreManager.score);

        UIGameOver.Instance.reviveButton.SetActive(false);

        if (RateApp.IsToOfferRateApp())
        {
            RateApp.OfferRate();
        }
        else
        {
            if (!GlobalData.isInRevive && !Store.IsPurchased(".removead"))
            {
                if (AdService.IsToOfferInterstitalAd())
                    AdService.ShowInterstitialAd();

                if (!GlobalData.isInRevive && !Store.IsPurchased(".removead") && AdService.IsVideoAvailable())
                {
                    UIGameOver.Instance.reviveButton.SetActive(true);
                    AnalyticsService.ReportEvent("expert_revival_offered");
                }
            }
        }
        if (GlobalData.isInBonusRound)
        {
            DoBonusGameOver();
        }

        // A game over in a revived round hides the watch button, plays a video ad and clears the
        // flag, so that round's end offers no second revive.
        if (GlobalData.isInRevive)
        {
            IncentiveService.Instance.watchAdButton.SetActive(false);
            AdService.ShowVideoAd((bool isVideoFinished) => { });
            GlobalData.isInRevive = false;
        }
    }

    public void DoBonusGameOver()
    {
        GlobalData.isInBonusRound = false;
        Notification.Instance.rubyCount.text = ScoreManager.bonusRuby.ToString();
        SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
        Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation)), Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY, true);
        ScoreManager.bonusRuby = 0;
    }

    public void DoReset()
    {
        GlobalData.isInGamePlay = false;
        GlobalData.isGameOver = false;
        GlobalData.isToStart = false;
        GlobalData.isToCheckHit = true;

        ScoreManager.score = 0;
        Controllers.self.ballController.isMoved = false;
        // For a revive, the score continues from the value DoGameOver saved before the reload.
        if (GlobalData.isInRevive)
        {
            ScoreManager.score = ScoreManager.GetLastScore();
            UI.Instance.currentActivePage.SetActive(false);
            DoInstantPlay();
        }

        // If both flags are set, the second DoInstantPlay returns at once because the first
        // already set isInGamePlay.
        if (GlobalData.isInBonusRound)
        {
            DoInstantPlay();
        }
    }

    public void DoPause()
    {
        Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.paused)), Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.resume_game)), Notification.TYPE.PAUSE);
        GlobalData.isInPause = true;
    }

    public void DoResume()
    {
        Time.timeScale = 1;
        GlobalData.isInPause = false;
    }

    public void DoRevive()
    {
        GlobalData.isInRevive = true;
        // GlobalData's static flag survives the reload of scene 0.
        Navigation.Instance.LoadLevel(0, true);
    }

    public void DoBonusPlay()
    {
        GlobalData.isInBonusRound = true;
        Navigation.Instance.LoadLevel(0, true);
    }
}
