/*
 * Checks the rules under the jobs: prices and refusals, challenge and tournament outcomes, the
 * best score, offer timing, pause, goalkeeper count and ads. It also checks the helper classes for
 * localization, maths, colours, tag search and background tasks. Tests share the fresh GameTest
 * setup and either play through commands or call the game's classes directly, reading balance,
 * prefs, popups and printed lines. Most tests that play also assert that Host.Errors stayed empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths the jobs rest on
public class RuleTests : GameTest
{
    [Fact]
    public void ShopRefusesTooFewRubiesAndChargesACharacterOnce()
    {
        // 99 rubies are one short of char7's price, so nothing is bought or charged. With 200,
        // char7 costs 100 once; choosing char0 and then char7 again charges nothing and saves
        // char7 as LAST_ITEM.
        Store.Give("vc", 99);
        Do("click " + Menu + "Top/Shop Purchase", "wait 1", "click UI/Pages/Purchase/Items/char7 Select");
        Assert.False(Store.IsPurchased("char7"));
        Assert.True(Active("UI/Pages/Purchase/Items/char7/Locker"));
        Assert.Equal(99, Balance());
        Store.Give("vc", 101);
        Do("click UI/Pages/Purchase/Items/char7 Select", "click UI/Pages/Purchase/Items/char0 Select", "click UI/Pages/Purchase/Items/char7 Select");
        Assert.Equal(100, Balance());
        Assert.Equal("char7", PlayerPrefs.GetString("LAST_ITEM"));
    }

    [Fact]
    public void ChallengeLostPaysNothingAndItsTimerDoesNotWinTheNextUntimedOne()
    {
        Do("click " + Menu + "Bottom/Challenge ChallengePage", "wait 1", "click UI/Pages/Challenge/Challenge2/Play PlayChallenge 2", "wait 1");
        Touch();
        // A lost Challenge2 pays nothing and leaves challenge_3 unset, since the pref numbers run
        // one above the challenge index.
        Assert.Equal("OOPS! - YOU LOST!", Popup());
        Assert.Equal(0, Balance());
        Assert.Equal(0, PlayerPrefs.GetInt("challenge_3"));
        Do(Ok, "wait 1");
        Assert.Equal("Challenge", Page());
        Do("click UI/Pages/Challenge/Challenge3/Play PlayChallenge 3", "wait 1");
        // Challenge3 has 4 goalkeepers and asks for 3 points. With the field cleared, 12 s pass
        // without any popup, so the earlier challenge's timer does not end this one.
        Assert.Equal(4, Enemies().Count(e => e.gameObject.activeSelf));
        Assert.Equal("0/3", Text("UI/Pages/GamePlay/Score"));
        ClearField();
        Do("wait 12");
        Assert.Null(Popup());
        Assert.Equal(0, PlayerPrefs.GetInt("challenge_4"));
        // Three points win it: 50 rubies, challenge_4 set, and its Play button gone once the page
        // is back.
        Score(3);
        Assert.Equal(50, Balance());
        Assert.Equal(1, PlayerPrefs.GetInt("challenge_4"));
        Do(Ok, "wait 2");
        Assert.Equal("Challenge", Page());
        Assert.False(Active("UI/Pages/Challenge/Challenge3/Play"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TournamentRefusesTooFewRubiesAndTicketMakesLaterEntriesFree()
    {
        // With no rubies, entering Tournament1 leaves the tournament page in place. With 100 the
        // fixture opens and the fee takes all 100.
        Do("key Escape", "key Escape", "click " + Menu + "Bottom/Tournament TournamentPage", "wait 1", "click UI/Pages/Tournament/Tournament1/Play Fixture 1", "wait 2");
        Assert.Equal("Tournament", Page());
        Store.Give("vc", 100);
        Do("click UI/Pages/Tournament/Tournament1/Play Fixture 1", "wait 2");
        Assert.Equal("Fixture", Page());
        Assert.Equal(0, Balance());
        Do("click UI/Pages/Fixture/Back Back", "wait 1", "click " + Menu + "Bottom/Tournament TournamentPage", "wait 1");
        // Once paid for, Tournament1 shows no entry fee and opens again at no charge, while
        // Tournament2 still asks for one.
        Assert.False(Active("UI/Pages/Tournament/Tournament1/EntryFee"));
        Assert.True(Active("UI/Pages/Tournament/Tournament2/EntryFee"));
        Do("click UI/Pages/Tournament/Tournament1/Play Fixture 1", "wait 1");
        Assert.Equal("Fixture", Page());
        Assert.Equal(0, Balance());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TournamentWonMatchMovesToNextRoundLostMatchShowsPopup()
    {
        // With tournament_2tt set, the Tournament1 fixture opens at a balance of 0. A won match
        // pays nothing and leaves tournament_2 unset while the fixture moves on; a lost one shows
        // the lost popup and returns to the fixture.
        PlayerPrefs.SetInt("tournament_2tt", 1);
        Do("click " + Menu + "Bottom/Tournament TournamentPage", "wait 1", "click UI/Pages/Tournament/Tournament1/Play Fixture 1");
        Assert.True(Active("UI/Pages/Fixture/Round1/Match1/VS"));
        Do("click UI/Pages/Fixture/Play PlayTournament 1", "wait 1");
        ClearField();
        Score(3);
        Assert.Equal(0, PlayerPrefs.GetInt("tournament_2"));
        Assert.Equal(0, Balance());
        Do("wait 1");
        Assert.Equal("Fixture", Page());
        Assert.True(Active("UI/Pages/Fixture/Round0/Match0/VS"));
        Do("click UI/Pages/Fixture/Play PlayTournament 1", "wait 1");
        Touch();
        Assert.Equal("OOPS! - YOU LOST!", Popup());
        Assert.Equal(0, PlayerPrefs.GetInt("tournament_2"));
        Do("wait 1");
        Assert.Equal("Fixture", Page());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BestScoreIsKeptAndOnlyANewBestIsCelebrated()
    {
        // A first game with 2 points celebrates a best score, and No answers the rate popup.
        Do(Play, "wait 1");
        ClearField();
        Score(2);
        Touch();
        Assert.True(Active("UI/Pages/GameOver/BestScore"));
        Do("click Persistent/Notification/Canvas/Buttons/No ClosePopUp", "wait 1", "click UI/Pages/GameOver/Home Home", "wait 1", Play, "wait 1");
        Assert.Equal("0", Text("UI/Pages/GamePlay/Score"));
        ClearField();
        Score(1);
        Touch();
        // A later game with 1 point keeps BEST 2 under KEY_HS, shows no celebration and asks
        // nothing.
        Assert.Equal("1", Text("UI/Pages/GameOver/Score"));
        Assert.Equal("BEST 2", Text("UI/Pages/GameOver/Best"));
        Assert.False(Active("UI/Pages/GameOver/BestScore"));
        Assert.Null(Popup());
        Assert.Equal(2, PlayerPrefs.GetInt(CONSTANT.KEY_HS));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FreeGiftOfferFollowsFirstTimeFlagAndDailyTime()
    {
        IncentiveService offers = IncentiveService.Instance;
        // The gift shows on first start; once IS_BONUS_FIRST_TIME is set, the check hides it and
        // stores a time. A stored time 7 hours old, written as year_month_day_hour_minute_second
        // without padding, brings the gift back; saving the current time hides it again.
        Assert.True(offers.freeOfferButton.activeSelf);
        PlayerPrefs.SetInt("IS_BONUS_FIRST_TIME", 1);
        offers.CheckToShowOffer();
        Assert.False(offers.freeOfferButton.activeSelf);
        Assert.NotEqual("", PlayerPrefs.GetString("DAILY_OFFER_TIME"));
        DateTime t = DateTime.Now.AddHours(-7);
        PlayerPrefs.SetString("DAILY_OFFER_TIME", t.Year + "_" + t.Month + "_" + t.Day + "_" + t.Hour + "_" + t.Minute + "_" + t.Second);
        offers.CheckToShowOffer();
        Assert.True(offers.freeOfferButton.activeSelf);
        IncentiveService.SaveCurrentTime();
        offers.CheckToShowOffer();
        Assert.False(offers.freeOfferButton.activeSelf);
    }

    [Fact]
    public void EscapePausesAndResumesPlayAndLeavesPages()
    {
        Do("key Escape", "key Escape", "click " + Menu + "Bottom/Challenge ChallengePage", "wait 1", "key Escape", "wait 1");
        Assert.Equal("Menu", Page());
        Do(Play, "wait 1", "key Escape");
        Assert.Equal("PAUSED - RESUME GAME?", Popup());
        Assert.True(GlobalData.isInPause);
        Do("key Escape", "wait 1");
        Assert.Null(Popup());
        Assert.False(GlobalData.isInPause);
        Do("pause");
        Assert.True(GlobalData.isInPause);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FivePointsAddAGoalkeeperAndUnlockTheFirstAchievement()
    {
        // After 4 points no goalkeeper is active on the cleared field, and the fifth point puts
        // one back. The game over then prints ACHIEVEMENT_ID_5_PLACEHOLDER at 100 and nothing for
        // the 10 one.
        Do(Play, "wait 1");
        ClearField();
        Score(4);
        Assert.Equal(0, Enemies().Count(e => e.gameObject.activeSelf));
        Score(1);
        Assert.Equal(1, Enemies().Count(e => e.gameObject.activeSelf));
        Touch();
        Assert.True(Printed("Social: achievement ACHIEVEMENT_ID_5_PLACEHOLDER at 100"));
        Assert.False(Printed("Social: achievement ACHIEVEMENT_ID_10_"));
    }

    [Fact]
    public void EachInterstitialIsLoadedAgainAfterItCloses()
    {
        // Each show prints one interstitial line, so three shows in a row must print three.
        for (int i = 0; i < 3; i++)
            AdService.ShowInterstitialAd();
        Assert.Equal(3, Printer.Lines.Count(l => l.StartsWith("Ads: interstitial")));
    }

    [Fact]
    public void AStoppedGoalkeeperEndsItsAttack()
    {
        Do(Play, "wait 1");
        EnemyView enemy = Enemies().First(e => e.gameObject.activeSelf && e.GetComponent<EnemySimpleMove>() != null);
        Vector3 start = enemy.transform.position;
        // After 15.5 s with an idle ball the goalkeeper has moved to attack. Once stopped, it must
        // stay put for the next 0.5 s.
        Do("wait 15.5");
        Assert.NotEqual(start, enemy.transform.position);
        EnemySimpleMove.dt = 0;    // as the ball's landing does before the goalkeepers are moved
        enemy.StopActions();
        start = enemy.transform.position;
        Do("wait 0.5");
        Assert.Equal(start, enemy.transform.position);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LocalizeLooksUpKeysMissingKeysAndMemberNames()
    {
        Localize l = Localize.Instance;
        // GetMemberName gives the member's name from the lambda. A key with no text gives an empty
        // string, and after ChangeLanguage the same key gives the French text.
        Assert.Equal("oops", Localize.GetMemberName(() => Messages.oops));
        Assert.Equal("OOPS!", l.GetTextValue("oops"));
        Assert.Equal("If you like the game, would you please leave a review?", l.GetTextValue("if_you_like_this_game"));
        Assert.Equal("", l.GetTextValue("no_such_key"));
        Assert.Equal("OOPS!", l.GetTextWithVariableKey("oops"));
        l.ChangeLanguage("French");
        Assert.Equal("OUPS !", l.GetTextValue("oops"));
    }

    [Fact]
    public void CalculationGivesAnglesPercentagesDirectionsAndUniqueNumbers()
    {
        // GetAngle is signed: forward to right is 90 degrees and right to forward is -90.
        // GetPercentage(4) and GetPercentage(1, 4) both give 25, one part of four.
        Assert.Equal(90f, Calculation.GetAngle(Vector3.forward, Vector3.right), 3);
        Assert.Equal(-90f, Calculation.GetAngle(Vector3.right, Vector3.forward), 3);
        Assert.Equal(25f, Calculation.GetPercentage(4));
        Assert.Equal(25f, Calculation.GetPercentage(1, 4));
        // The rotation from the origin toward (2, 0, 0) turns up onto +x.
        Vector3 up = Calculation.LookAt(Vector3.zero, new Vector3(2, 0, 0)) * Vector3.up;
        Assert.Equal(1f, up.x, 3);
        // With 0 and 1 taken, 2 is the only number left below 3; it is returned and added to the
        // list.
        List<int> used = new List<int> { 0, 1 };
        Assert.Equal(2, Calculation.UniqueRandomNumber(3, used));
        Assert.Contains(2, used);
        Assert.Equal(4, Calculation.UniqueRandomNumber(3, 0, new List<int> { 0, 2 }));
    }

    [Fact]
    public void ColorsScaleChannelsAndFinderTakesTaggedDirectChildren()
    {
        // RGBA and RGB divide channels by 255, so 127.5 gives 0.5; Alpha does the same for the
        // alpha channel alone.
        Assert.Equal(new Color(1, 0.5f, 0, 1), Colors.RGBA(255, 127.5f, 0, 255));
        Assert.Equal(new Color(0, 0, 1, 1), Colors.RGB(0, 0, 255));
        Assert.Equal(0.5f, Colors.Alpha(Color.white, 127.5f).a);
        GameObject parent = new GameObject("P"), child = new GameObject("C"), grandChild = new GameObject("G"), other = new GameObject("O");
        child.tag = grandChild.tag = "Player";
        child.transform.SetParent(parent.transform, false);
        other.transform.SetParent(parent.transform, false);
        grandChild.transform.SetParent(child.transform, false);
        // Only direct children with the tag count, so both the tagged grandchild and the untagged
        // child are left out.
        Assert.Equal(new[] { child }, Finder.FindGameObjectsWithTagInChild(parent, "Player"));
    }

    /// <summary>
    /// Records the frames on which the task started and finished, and the thread of each finish;
    /// the background part sleeps 20 ms.
    /// </summary>
    class Task : AsyncTask
    {
        public int startedFrame = -1, finishedFrame = -1;
        public System.Collections.Concurrent.ConcurrentQueue<int> finishedThreads = new System.Collections.Concurrent.ConcurrentQueue<int>();
        protected override void OnTaskStarted() { startedFrame = Time.frameCount; }
        protected override void BackgroundTask() { System.Threading.Thread.Sleep(20); }
        protected override void OnFinishedTask() { finishedFrame = Time.frameCount; finishedThreads.Enqueue(Environment.CurrentManagedThreadId); }
    }

    [Fact]
    public void AsyncTaskFinishesOnTheMainLoop()
    {
        Task task = new Task();
        int frame = Time.frameCount;
        // Execute calls OnTaskStarted within the same frame.
        task.Execute();
        Assert.Equal(frame, task.startedFrame);
        // Up to 500 frames, 2 ms apart, give the 20 ms background work time to end. The finish
        // must come in a later frame and on this test thread, which runs the frames.
        for (int i = 0; i < 500 && task.finishedFrame < 0; i++)
        {
            System.Threading.Thread.Sleep(2);
            Host.Frame();
        }
        Assert.True(task.finishedFrame > frame);
        Assert.Equal(new[] { Environment.CurrentManagedThreadId }, task.finishedThreads);
        // One more frame must not finish the task a second time, and the helper object must be
        // gone.
        Host.Frame();
        Assert.Single(task.finishedThreads);
        Assert.Null(GameObject.Find("_asyncProgressObject"));
    }
}
