using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job the game offers, driven as the player drives the game
public class JobTests : GameTest
{
    [Fact]
    public void StartShowsMenuMusicColoursTextsOffersWhatsNewAndTutorial()
    {
        EnvironmentController env = Controllers.self.environmentController;
        Assert.Equal("Menu", Page());
        Assert.True(SoundManager.Instance.menuBgSound.isPlaying);
        Assert.Equal(env.environments[env.index].bgColor, Camera.main.backgroundColor);
        Assert.Equal("GAME MODES", Text(Menu + "Top/game_modes"));
        // Start state: char0 is owned without any purchase, a banner ad is requested, and both the
        // free gift offer and the What's New panel are shown.
        Assert.True(Store.IsPurchased("char0"));
        Assert.True(Printed("Ads: banner"));
        Assert.True(Active("UI/Offers/FreeGift"));
        Assert.True(Active("UI/UpdateInfo/Panel"));
        // Closing What's New and then pressing Play starts the first game, which shows the
        // tutorial hand.
        Do("click UI/UpdateInfo/Panel/Close CloseUpdateInfo", "wait 1", Play, "wait 1");
        Assert.False(Active("UI/UpdateInfo/Panel"));
        Assert.True(Active("UI/Pages/GamePlay/Tutorial/LeftHand"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EndlessPointThenEnemyTouchShowsGameOverBestAndRate()
    {
        Do(Play, "wait 1");
        ClearField();
        // A point is one centre tap on the cleared field; the score text then reads 1 and the
        // celebration particles play.
        Score(1);
        Assert.Equal("1", Text("UI/Pages/GamePlay/Score"));
        Assert.True(Controllers.self.environmentController.celebrationParticles.IsPlaying());
        // Touch ends the game. With best 1 saved under KEY_HS, this first game over also asks for
        // a rating in a popup.
        Touch();
        Assert.Equal("GameOver", Page());
        Assert.Equal("1", Text("UI/Pages/GameOver/Score"));
        Assert.Equal("BEST 1", Text("UI/Pages/GameOver/Best"));
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANT.KEY_HS));
        Assert.Equal("RATE - If you like the game, would you please leave a review?", Popup());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CoinGivesOneRubyAndIdleBallIsAttacked()
    {
        // With the tests' seed the first point shows the coin at (-1.36, -0.47), and two goalkeepers attack
        CoinView coin = Controllers.self.coinController.coinView;
        // The first centre tap scores and brings up the coin.
        Do(Play, "wait 1", "tap 360 640", "wait 2");
        Assert.True(coin.gameObject.activeSelf);
        // Screen x 232 is 128 px left of centre, so ScreenToWorldPoint puts it at camera x minus
        // 0.2 times orthographicSize (-128/720 x 2 x aspect 0.5625); y 640 is the centre row.
        // Picking the coin adds one ruby and hides it.
        Do("tap 232 640", "wait 2");
        Assert.Equal(1, Balance());
        Assert.False(coin.gameObject.activeSelf);
        // With no tap for 25 s the idle ball is attacked, and the game ends without Touch.
        Do("wait 25");
        Assert.Equal("GameOver", Page());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ReplayShowsLoadingReloadsAndBringsMenuBack()
    {
        // This reference is kept from before the replay; after the reload it must compare equal to
        // null.
        Controllers old = Controllers.self;
        Do(Play, "wait 1");
        Touch();
        Do("click UI/Pages/GameOver/Replay Replay");
        // Replay shows the loading canvas at once. A second later the scene is rebuilt and the
        // menu is back, with the game-over flag cleared.
        Assert.True(Active("Persistent/Navigation/LoadingCanvas"));
        Do("wait 1");
        Assert.True(old == null);
        Assert.Equal("Menu", Page());
        Assert.False(Active("Persistent/Navigation/LoadingCanvas"));
        Assert.False(GlobalData.isGameOver);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TimedChallengePaysRewardAndIsMarkedCompleted()
    {
        // Pref challenge_1 marks Challenge0 as done: the keys count from 1 while the page names
        // count from 0. The CHALLENGE_3 achievement printed for Challenge2 below follows the same
        // offset.
        PlayerPrefs.SetInt("challenge_1", 1);
        Do("click " + Menu + "Bottom/Challenge ChallengePage", "wait 1");
        Assert.True(Active("UI/Pages/Challenge/Challenge0/Completed"));
        Assert.False(Active("UI/Pages/Challenge/Challenge0/Play"));
        Do("click UI/Pages/Challenge/Challenge2/Play PlayChallenge 2", "wait 1");
        ClearField();   // an idle ball is attacked after 15 s
        // Challenge2 asks for 99 points against a timer. Ten seconds pass with no point, yet the
        // win popup follows and pays 30 rubies.
        Assert.Equal("0/99", Text("UI/Pages/GamePlay/Score"));
        Assert.True(Active("UI/Timer"));
        Do("wait 10");
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        Assert.Equal(30, Balance());
        Assert.True(Printed("Social: achievement ACHIEVEMENT_ID_CHALLENGE_3_PLACEHOLDER at 100"));
        // Two seconds after the win, the challenge page is back with Challenge2 marked completed.
        Do("wait 2");
        Assert.Equal("Challenge", Page());
        Assert.True(Active("UI/Pages/Challenge/Challenge2/Completed"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TournamentFeeFixtureJerseyAndLastMatchReward()
    {
        // The entry fee takes all 50 rubies at once (balance 0), and the fixture page appears two
        // seconds later.
        Store.Give("vc", 50);
        Do("click " + Menu + "Bottom/Tournament TournamentPage", "wait 1", "click UI/Pages/Tournament/Tournament0/Play Fixture 0");
        Assert.Equal(0, Balance());
        Do("wait 2");
        Assert.Equal("Fixture", Page());
        // The jersey shown for the first match must be the sprite that every active goalkeeper
        // wears in that match.
        string jersey = GameObject.Find("UI/Pages/Fixture/Round0/Match0/VS/Jersey").GetComponent<Image>().sprite.name;
        Do("click UI/Pages/Fixture/Play PlayTournament 0", "wait 1");
        Assert.All(Enemies().Where(e => e.gameObject.activeSelf), e => Assert.Equal(jersey, e.body.GetComponent<SpriteRenderer>().sprite.name));
        ClearField();
        // Three points win the match, which pays 150 rubies from a balance of 0.
        Score(3);
        Assert.Equal(150, Balance());
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        Assert.True(Printed("Social: achievement ACHIEVEMENT_ID_TOURNAMENT_1_PLACEHOLDER at 100"));
        Do("wait 1");
        Assert.Equal("Tournament", Page());
        Assert.True(Active("UI/Pages/Tournament/Tournament0/Completed"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void WheelRefusesTooFewRubiesThenPaysThePartUnderTheHook()
    {
        Store.Give("vc", 50);
        Do("click " + Menu + "Bottom/Fortune Fortune", "wait 1", "click UI/Pages/Fortune/Spin RotateWheel");
        // With 50 rubies the spin is refused and nothing is charged. At 100 it spins, the balance
        // drops to 0, and the Spin button hides until the wheel has stopped.
        Assert.Equal(50, Balance());
        Store.Give("vc", 50);
        Do("click UI/Pages/Fortune/Spin RotateWheel");
        Assert.Equal(0, Balance());
        Assert.False(Active("UI/Pages/Fortune/Spin"));
        // After 18 s the wheel has stopped and the prize is paid onto a balance of 0, so the
        // balance equals the prize.
        Do("wait 18");
        // The parts whose collider box touches the hook's box: one at the stop, the prize paid, and one at every angle
        Transform wheel = GameObject.Find("FortuneWheel").transform, parts = wheel.Find("Wheel/WheelParts");
        BoxCollider hook = wheel.Find("Hook").GetComponent<BoxCollider>();
        // Two boxes count as touching when, on both x and y, their centres are no farther apart
        // than half the sum of their sizes. Box size is taken unscaled and z is not compared.
        Func<string[]> under = () => parts.Cast<Transform>().Where(p =>
        {
            BoxCollider box = p.Find("Collider").GetComponent<BoxCollider>();
            Vector3 d = box.transform.position - hook.transform.position;
            return Mathf.Abs(d.x) <= (box.size.x + hook.size.x) / 2 && Mathf.Abs(d.y) <= (box.size.y + hook.size.y) / 2;
        }).Select(p => p.Find("Value").GetComponent<SpriteRenderer>().sprite.name).ToArray();
        string prize = Balance().ToString();
        Assert.Equal(new[] { prize }, under());
        Assert.Equal(prize, Notification.Instance.rubyCount.text);
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        Assert.True(Active("UI/Pages/Fortune/Spin"));
        // About 1800 turns of the Wheel object, 0.2 degrees apart starting at 0.1, must each leave
        // exactly one part under the hook.
        for (float angle = 0.1f; angle < 360; angle += 0.2f)
        {
            parts.parent.localRotation = Quaternion.Euler(0, 0, angle);
            Assert.Single(under());
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ShopBuysAndUsesCharacterKeptAfterReloadAndRandomOffer()
    {
        Store.Give("vc", 200);
        // The two Escapes close What's New and the promotion before the shop opens.
        Do("key Escape", "key Escape", "click " + Menu + "Top/Shop Purchase", "wait 1");
        Assert.False(Active("UI/Pages/Purchase/Items/char0/Locker"));
        Assert.True(Active("UI/Pages/Purchase/Items/char7/Locker"));
        // Buying char7 costs 100 of the 200 rubies and puts its sprite on the ball, where it stays
        // after leaving the shop.
        Do("click UI/Pages/Purchase/Items/char7 Select");
        Assert.False(Active("UI/Pages/Purchase/Items/char7/Locker"));
        Assert.Equal(100, Balance());
        Assert.Equal("char7", Controllers.self.ballController.ballView.ballSprite.sprite.name);
        Do("click UI/Pages/Purchase/Back Back", "wait 1");
        Assert.Equal("char7", Controllers.self.ballController.ballView.ballSprite.sprite.name);
        // The offer spends the remaining 100 on a random new character. Counting char0 to char60,
        // three are then owned: char0 from the start, char7 and the random one.
        Do("click UI/Offers/CharacterOffer UnlockRandomCharacter");
        Assert.Equal(0, Balance());
        Assert.Equal("CONGRATULATION! - New character unlocked!", Popup());
        Assert.Equal(3, Enumerable.Range(0, 61).Count(i => Store.IsPurchased("char" + i)));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void RemoveAdsUnpaidAndRestoreShowPopups()
    {
        // The purchase of BUILD_ID + REMOVE_AD is left unpaid, so it fails with a popup and the
        // remove-ads item stays unbought; restore fails the same way.
        Do("click " + Menu + "Top/Shop Purchase", "wait 1", "click UI/Pages/Purchase/RemoveAd RemoveAd", "wait 1");
        Assert.True(Printed("Billing: purchase of " + StoreIDS.BUILD_ID + StoreIDS.REMOVE_AD));
        Assert.Equal("OOPS! - There was a problem during purchase! Please try again.", Popup());
        Assert.True(Active("Persistent/Notification/Canvas"));
        Assert.False(Store.IsPurchased(".removead"));
        Do(Ok, "wait 1", "click UI/Pages/Purchase/Restore Restore", "wait 1");
        Assert.Equal("OOPS! - There was a problem during restore purchase! Please try again.", Popup());
        // A progress bar hidden with no popup after it leaves no overlay
        Do(Ok, "wait 1");
        Notification.Instance.ShowProgressBar(isShown => { });
        Notification.Instance.HideProgressBar();
        Do("wait 1");
        Assert.False(Active("Persistent/Notification/Canvas"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FreeGiftAndGameOverGiftBoxGiveRubies()
    {
        // The free gift pays 25 and hides its button. The game-over gift box later pays 25 more,
        // for 50.
        Do("click UI/Offers/FreeGift FreeGift");
        Assert.Equal(25, Balance());
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        Assert.False(Active("UI/Offers/FreeGift"));
        Do(Ok, "wait 1", Play, "wait 1");
        Touch();
        Do("click UI/Pages/GameOver/Gift OpenGiftPopUp", "click UI/Pages/GameOver/GiftPopUp/GiftBox OpenGift");
        Do("click UI/Pages/GameOver/GiftPopUp/GiftBox GiveRubyFromGiftBox");
        Assert.Equal(50, Balance());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void VideoAdRewardsAndReviveResumesWithLastScore()
    {
        // An ad closed early pays nothing and shows no popup; a watched one pays 25 and shows the
        // win popup.
        RewardBasedVideoAd.Instance.isClosedEarly = true;
        Do("click UI/Offers/WatchAd WatchAd 25");
        Assert.Equal(0, Balance());
        Assert.Null(Popup());
        RewardBasedVideoAd.Instance.isClosedEarly = false;
        Do("click UI/Offers/WatchAd WatchAd 25");
        Assert.True(Printed("Ads: rewarded video"));
        Assert.Equal(25, Balance());
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        // The endless test gets a rate popup after its first game over; here the question is
        // marked answered before playing.
        PlayerPrefs.SetInt("RATE_ANSWERED", 1);
        Do(Ok, "wait 1", Play, "wait 1");
        ClearField();
        Score(1);
        Touch();
        // Revive is offered at once and the WatchAd button appears two seconds later. Reviving
        // returns to play with the score of 1 kept.
        Assert.True(Active("UI/Pages/GameOver/Revive"));
        Do("wait 2");
        Assert.True(Active("UI/Pages/GameOver/WatchAd"));
        Do("click UI/Pages/GameOver/Revive Revive", "wait 2");
        Assert.Equal("GamePlay", Page());
        Assert.Equal("1", Text("UI/Pages/GamePlay/Score"));
        Assert.True(GlobalData.isInGamePlay);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BonusRoundPointsEarnRubiesShownAtTheEnd()
    {
        // In the bonus round each point adds one ruby at once, and the total is shown in the end
        // popup.
        Do("click " + Menu + "Bottom/BonusRound BonusRound", "wait 2");
        Assert.Equal("GamePlay", Page());
        ClearField();
        Score(1);
        Assert.Equal(1, Balance());
        Touch();
        Assert.Equal("CONGRATULATION! - YOU WON!", Popup());
        Assert.Equal("1", Notification.Instance.rubyCount.text);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EscapeClosesWhatsNewAndPromotionThenQuitOnYes()
    {
        // Each Escape closes one layer: What's New first, then the cross promotion, and then it
        // asks to quit. The app quits only on Yes.
        Do("key Escape", "wait 1");
        Assert.False(Active("UI/UpdateInfo/Panel"));
        Do("key Escape");
        Assert.False(CrossPromotion.IsShowingInterstitialAd());
        Do("key Escape");
        Assert.Equal("EXIT - QUIT THE GAME?", Popup());
        Assert.False(Application.HasQuit);
        Do(Yes);
        Assert.True(Application.HasQuit);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LanguageChoiceChangesTextsAndIsKept()
    {
        // Language sits in the second button set, so the toggle comes first. Choosing French
        // changes the texts on this page at once and on the menu after Back, and saves the choice
        // under LOCALIZE_KEY.
        Do("key Escape", "key Escape", "click " + Menu + "Bottom/Toggle ToggleButton", "wait 1", "click " + Menu + "Bottom/Set2/Language LanguagePage", "wait 1",
            "click UI/Pages/Language/Languages/French ChangeLanguage French");
        Assert.Equal("LANGUE", Text("UI/Pages/Language/language"));
        Assert.Equal("selected", GameObject.Find("UI/Pages/Language/Languages/French/BG").GetComponent<Image>().sprite.name);
        Do("click UI/Pages/Language/Back Back", "wait 1");
        Assert.Equal("Menu", Page());
        Assert.Equal("MODES DE JEU", Text(Menu + "Top/game_modes"));
        Assert.Equal("French", PlayerPrefs.GetString("LOCALIZE_KEY"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SoundToggleMutesAndSwapsIcon()
    {
        // Each press flips mute on the menu music and swaps the icon between sound_off and
        // sound_on.
        Image icon = GameObject.Find(Menu + "Top/Sound").GetComponent<Image>();
        Do("click " + Menu + "Top/Sound ToggleSound");
        Assert.Equal("sound_off", icon.sprite.name);
        Assert.True(SoundManager.Instance.menuBgSound.mute);
        Do("click " + Menu + "Top/Sound ToggleSound");
        Assert.Equal("sound_on", icon.sprite.name);
        Assert.False(SoundManager.Instance.menuBgSound.mute);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ShareAsksPermissionOnceThenSharesScreenshot()
    {
        Do("click " + Menu + "Bottom/Set1/Share Share", "click " + Menu + "Bottom/Set1/Share Share");
        Assert.Single(Printer.Lines, l => l.Contains("requestPermission(android.permission.WRITE_EXTERNAL_STORAGE)"));
        Assert.Equal(2, Printer.Lines.Count(l => l.StartsWith("Share: #MyBestScore / This game is so much FUN") && l.Contains("image 720 x 1280")));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void RateYesLeaderboardAchievementsMoreGamesAndLike()
    {
        // Yes on the rate popup opens RATE_URL. The leaderboard then lists the best score of 1
        // reported after this game.
        Do(Play, "wait 1");
        ClearField();
        Score(1);
        Touch();
        Do(Yes, "wait 1");
        Assert.True(Printed("OpenURL " + CONSTANT.RATE_URL));
        // The tap at 66, 1229 lies near the top-left of the screen (screen y grows upward in
        // ScreenToWorldPoint). Made after MoreGames is shown, it must lead to the Facebook page
        // being opened.
        Do("click UI/Pages/GameOver/Home Home", "wait 1", "click " + Menu + "Bottom/Set1/Leaderboard Leaderboard",
            "click " + Menu + "Bottom/Set1/Achievements Achievement", "click " + Menu + "Bottom/Toggle ToggleButton", "wait 1",
            "click " + Menu + "Bottom/Set2/MoreGames MoreGames", "tap 66 1229");
        Assert.True(Printed("Social: leaderboards: LEADERBOARD_ID_PLACEHOLDER 1"));
        Assert.True(Printed("Social: achievements:"));
        Assert.True(Printed("CrossPromotion: more games shown"));
        Assert.True(Printed("OpenURL https://www.facebook.com/"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ButtonSetToggleSwapsSetsAndSurvivesADoublePress()
    {
        // Two presses in the same frame act as one: after the wait Set2 shows, just as after a
        // single press. One more press brings Set1 back.
        Do("click " + Menu + "Bottom/Toggle ToggleButton", "click " + Menu + "Bottom/Toggle ToggleButton", "wait 1");
        Assert.False(Active(Menu + "Bottom/Set1"));
        Assert.True(Active(Menu + "Bottom/Set2"));
        Do("click " + Menu + "Bottom/Toggle ToggleButton", "wait 1");
        Assert.True(Active(Menu + "Bottom/Set1"));
        Assert.False(Active(Menu + "Bottom/Set2"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AndroidCallsDialogAndQuit()
    {
        bool accepted = false;
        // The dialog is only printed here. Sending _OnClickPositiveButton to the
        // AndroidNativeActivity object runs the positive-button callback.
        AndroidNativeActivity.ShowAndroidAlertDialog("T", "M", "Y", "N", () => accepted = true);
        Assert.True(Printed("Alert: T / M [Y] [N]"));
        GameObject.Find("AndroidNativeActivity").SendMessage("_OnClickPositiveButton");
        Assert.True(accepted);
        AndroidNativeActivity.QuitApplication();
        Assert.True(Application.HasQuit);
        Assert.Empty(Host.Errors);
    }
}
