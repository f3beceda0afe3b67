/*
 * Builds the whole game scene in code when the host loads build index 0: persistent services under
 * one root, then the camera, the controllers, the field, ball, goalkeepers and coin, then the
 * notification popup, the UI object with its page prefabs, and last the game manager. Build fills
 * each script's fields from the objects it has just made, so no lookups are needed. Small helpers
 * each make one child object with a fixed set of components. Pages, rigs, item buttons and the
 * fortune wheel go under the inactive Prefabs object and are only cloned later.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's one scene (build index 0) and its prefabs, built in code: every object the scripts
/// expect, with the fields they read. Art is blank placeholders (a Sprite with a name). Prefabs
/// live under the inactive "Prefabs" object so they never run; Instantiate gives active clones.
/// </summary>
public static class GameScene
{
    // Jersey sprite names, enemy rig keys and EnemyController.enemyKeys are the same strings
    static readonly string[] jerseys = { "Red", "Blue", "Green", "Yellow", "Purple" };

    /// <summary>
    /// Objects made without a parent become scene roots; each field is assigned right after the
    /// object it points to is built.
    /// </summary>
    public static void Build()
    {
        // Created first, so its DontDestroy.Awake runs first: a copy built by a reload destroys itself
        GameObject root = Obj("Persistent");
        // Every other persistent service is a child of this root, so when a reloaded copy destroys
        // itself, its children go with it.
        root.AddComponent<DontDestroy>();
        root.AddComponent<FPSHandler>();
        Navigation navigation = Obj("Navigation", root).AddComponent<Navigation>();
        // Created inactive, so the loading panel under it stays hidden until something activates
        // the canvas.
        navigation.canvas = Obj("LoadingCanvas", navigation.gameObject, active: false).AddComponent<Canvas>();
        navigation.loadingPanel = Img(navigation.canvas.gameObject, "Panel");
        SoundManager sound = Obj("SoundManager", root).AddComponent<SoundManager>();
        // Gives SoundManager one child AudioSource for each public AudioSource field, named after
        // the field and stored back into it by reflection; fields of other types are skipped, so a
        // new AudioSource field there gets a source here with no other change.
        foreach (var field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType != typeof(AudioSource))
                continue;
            AudioSource source = Obj(field.Name, sound.gameObject).AddComponent<AudioSource>();
            // Only the background, menu background and tournament sources loop; every other source
            // plays once.
            source.loop = field.Name == "bgSound" || field.Name == "menuBgSound" || field.Name == "tournamentSound";
            field.SetValue(sound, source);
        }
        Obj("Localize", root).AddComponent<Localize>();
        // Localize, StoreEvents, AdService, AndroidNativeActivity and SocialService each get their
        // own child of the root, holding just that component.
        Obj("StoreEvents", root).AddComponent<StoreEvents>();
        Obj("AdService", root).AddComponent<AdService>();
        Obj("AndroidNativeActivity", root).AddComponent<AndroidNativeActivity>();
        Obj("SocialService", root).AddComponent<SocialService>();
        BuildNotification(root);

        GameObject prefabs = Obj("Prefabs", active: false);

        // At z -10 the camera sits in front of the sprites at z 0, and the MainCamera tag lets
        // tag-based camera lookups find it.
        GameObject camObj = Obj("Main Camera");
        camObj.transform.localPosition = new Vector3(0, 0, -10);
        camObj.tag = "MainCamera";
        Camera cam = camObj.AddComponent<Camera>();

        GameObject controllersObj = Obj("Controllers");
        // Every controller sits on the Controllers object except CameraController, which goes on
        // the camera; Controllers keeps a reference to each one.
        Controllers c = controllersObj.AddComponent<Controllers>();
        c.camController = camObj.AddComponent<CameraController>();
        c.gamePlayController = controllersObj.AddComponent<GamePlayController>();
        c.environmentController = controllersObj.AddComponent<EnvironmentController>();
        c.challengeController = controllersObj.AddComponent<ChallengeController>();
        c.tournamentController = controllersObj.AddComponent<TournamentController>();
        c.coinController = controllersObj.AddComponent<CoinController>();
        c.tutorialController = controllersObj.AddComponent<TutorialController>();
        c.enemyController = controllersObj.AddComponent<EnemyController>();
        ChallengeTimer challengeTimer = controllersObj.AddComponent<ChallengeTimer>();
        challengeTimer.enabled = false;     // its Update divides by the duration StartCountDown sets
        // This ChallengeTimer later gets the TimerView that BuildUI makes, and that same view also
        // goes to the gameplay page.
        c.challengeController.challengeTimer = challengeTimer;

        // World: x spans about -2.8..2.8 and y -5..5; the ball rests at y -3 and peaks at y 4
        GameObject world = Obj("Environment");
        EnvironmentController env = c.environmentController;
        env.cam = cam;
        env.fieldSR = Spr(world, "Field", null, 0, 0);
        // Three environments, each pairing a field sprite name with a background colour; Field
        // itself starts with no sprite.
        env.environments = new[]
        {
            Env("field_green", new Color(0.2f, 0.55f, 0.3f, 1)),
            Env("field_blue", new Color(0.15f, 0.35f, 0.6f, 1)),
            Env("field_purple", new Color(0.4f, 0.25f, 0.5f, 1)),
        };
        // Audience and Net are plain sprites with Animators; the net's Animator is kept in a local
        // because the ball is given it below.
        env.audianceAnim = Spr(world, "Audience", "audience", 0, 4.7f).gameObject.AddComponent<Animator>();
        GameObject celebration = Obj("Celebration", world, 0, 4);
        env.celebrationParticles = celebration.AddComponent<ParticleGroup>();
        // Two confetti systems at x -1.5 and 1.5, under a Celebration object at y 4, the height of
        // the net area.
        env.celebrationParticles.particleSystems = new[] { Particles(celebration, "ConfettiLeft", -1.5f), Particles(celebration, "ConfettiRight", 1.5f) };
        Animator netAnimator = Spr(world, "Net", "net", 0, 4.2f).gameObject.AddComponent<Animator>();
        Box(world, "Wall", 0, 2.5f, 6, 0.2f, (int)Layers.Wall);           // crossing it clears isToCheckHit
        // A trigger box 1.4 by 0.6 at y 4, the ball's peak height, on the Net layer.
        Box(world, "NetArea", 0, 4, 1.4f, 0.6f, (int)Layers.Net);
        // The tap prompt is a world-space TextMesh 1.3 below the ball's rest point; its name, tap,
        // is also the label key of the menu's Play button.
        GameObject tapLabel = Obj("tap", world, 0, -4.3f);
        tapLabel.AddComponent<MeshRenderer>();
        tapLabel.AddComponent<TextMesh>();
        tapLabel.AddComponent<TextMeshLocalization>();
        tapLabel.AddComponent<Billboard>();
        // The like sign is a world-space button: ButtonSprite gets a 0.6 by 0.6 BoxCollider, a
        // white normal tint and a grey hover tint, and its click calls Like on a UIButton on the
        // same object.
        SpriteRenderer likeSign = Spr(world, "LikeSign", "like", -2.3f, 4.6f);
        ButtonSprite likeButton = likeSign.gameObject.AddComponent<ButtonSprite>();
        likeButton.targetGraphic = likeSign;
        likeButton.boxCollider = likeSign.gameObject.AddComponent<BoxCollider>();
        likeButton.boxCollider.size = new Vector3(0.6f, 0.6f, 1);
        likeButton.normalColor = Color.white;
        likeButton.hoverColor = new Color(0.8f, 0.8f, 0.8f, 1);
        likeButton.onClick = new UnityEvent();
        likeButton.onClick.AddListener(likeSign.gameObject.AddComponent<UIButton>().Like);

        // The ball root stays at the origin; its Shadow, Body and Effect children sit at y -3, the
        // same point resetPosition names.
        GameObject ballObj = Obj("Ball");
        BallController ball = c.ballController = ballObj.AddComponent<BallController>();
        BallView view = ball.ballView = ballObj.AddComponent<BallView>();
        ball.netAnimator = netAnimator;
        ball.resetPosition = new Vector3(0, -3, 0);
        // A jump height of 7 from the rest point at y -3 reaches y 4, where the NetArea box is.
        ball.jumpHeight = 7;
        view.shadowSprite = Spr(ballObj, "Shadow", "shadow", 0, -3);
        view.shadowTransform = view.shadowSprite.transform;
        view.ballTransform = Obj("Body", ballObj, 0, -3).transform;
        view.ballSprite = Spr(view.ballTransform.gameObject, "Sprite", null, 0, 0);
        // Sorting order 5 draws the ball over sprites left at the default order 0, such as the
        // field and the shadow.
        view.ballSprite.sortingOrder = 5;
        view.ballSpriteAnim = view.ballSprite.gameObject.AddComponent<Animator>();
        // The ball's trigger is on Body, not on the root, so it follows Body's transform and not
        // the shadow's.
        Box(view.ballTransform.gameObject, "Collider", 0, 0, 0.5f, 0.5f, CONSTANT.BALL_LAYER).AddComponent<CollisionEvent>();
        view.ballSpriteEffectAnim = Obj("Effect", ballObj, 0, -3).AddComponent<Animator>();

        // Five goalkeepers, inactive until EnemyController.Start gives them rigs; the lane above the
        // ball's rest point (x 0) is free of spawners, the left-right movers cross it
        EnemyController enemies = c.enemyController;
        // One row per spawner, as x and y in world units; for example, Spawner0 and Enemy0 both
        // sit at (-1.9, -1).
        float[,] points = { { -1.9f, -1 }, { -1.2f, 0.9f }, { 1.2f, 0.9f }, { 1.9f, -1 }, { -1.5f, -0.1f } };
        enemies.enemies = new EnemyView[5];
        enemies.spawnerTransforms = new Transform[5];
        GameObject spawners = Obj("Spawners"), enemyParent = Obj("Enemies");
        // Spawner i and Enemy i share a position; each enemy is a 0.5 trigger box on the
        // GoalKeeper layer with a CollisionEvent and an EnemyView.
        for (int i = 0; i < 5; i++)
        {
            enemies.spawnerTransforms[i] = Obj("Spawner" + i, spawners, points[i, 0], points[i, 1]).transform;
            GameObject enemy = Box(enemyParent, "Enemy" + i, points[i, 0], points[i, 1], 0.5f, 0.5f, (int)Layers.GoalKeeper);
            enemy.AddComponent<CollisionEvent>();
            enemies.enemies[i] = enemy.AddComponent<EnemyView>();
            // Indices 0, 2 and 4 get EnemySimpleMove; 1 and 3 get EnemyLeftRightMove.
            if (i % 2 == 0)
                enemy.AddComponent<EnemySimpleMove>();
            else
                enemy.AddComponent<EnemyLeftRightMove>();
            // Deactivated only after its components are attached, unlike objects made inactive
            // through Obj's active flag.
            enemy.SetActive(false);
        }
        enemies.enemyKeys = jerseys;
        // One rig per jersey, all under Prefabs. The rig key, its Body sprite and the tournament
        // jersey sprite at the same index share the jersey name; for example, index 1 is Blue for
        // all three.
        enemies.enemyRigs = new EnemyRig[jerseys.Length];
        c.tournamentController.jerseyList = new Sprite[jerseys.Length];
        for (int i = 0; i < jerseys.Length; i++)
        {
            EnemyRig rig = Obj("Rig_" + jerseys[i], prefabs).AddComponent<EnemyRig>();
            rig.key = jerseys[i];
            rig.anim = rig.gameObject.AddComponent<Animator>();
            rig.bodyTransform = Spr(rig.gameObject, "Body", jerseys[i], 0, 0).transform;
            enemies.enemyRigs[i] = rig;
            c.tournamentController.jerseyList[i] = new Sprite(jerseys[i]);
        }

        // The coin has no parent, so it is a scene root; coinView.boxCollider is the BoxCollider2D
        // that Box added, and the coin starts inactive.
        GameObject coin = Box(null, "Coin", 0, 0, 0.5f, 0.5f, (int)Layers.Coin);
        CoinView coinView = c.coinController.coinView = coin.AddComponent<CoinView>();
        coinView.boxCollider = coin.GetComponent<BoxCollider2D>();
        coinView.parentObj = Spr(coin, "Sprite", "coin", 0, 0).gameObject;
        // The sparkle is centred on the coin and does not play by itself, because Particles turns
        // off playOnAwake.
        coinView.ps = Particles(coin, "Sparkle", 0);
        coin.SetActive(false);

        // Arguments in order are name, reward coins, score, time in seconds and players; the name
        // also serves as the challenge page's language key for that row.
        c.challengeController.challenge = new[]
        {
            NewChallenge("challenge_1", 20, 3, 0, 0),
            NewChallenge("challenge_2", 40, 7, 0, 0),
            NewChallenge("challenge_3", 30, 99, 10, 0),    // timed: still playing when the 10 s run out
            NewChallenge("challenge_4", 50, 3, 0, 4),
        };
        // The state counts rounds down from totalMatches - 1 to -1 = won
        c.tournamentController.tournaments = new[]
        {
            NewTournament("tournament_1", 1, 2, 50, 150),
            NewTournament("tournament_2", 2, 3, 100, 300),
            NewTournament("tournament_3", 3, 4, 200, 600),
        };
        // Set once on the controller rather than per Tournament, so every tournament uses the same
        // score of 3.
        c.tournamentController.scoreToComleteMatch = 3;

        // Needs the controllers built above: it passes the challenge and tournament arrays to
        // their pages and wires the timer view.
        BuildUI(prefabs, c);

        GameObject gameManager = Obj("GameManager");    // after UI: a revive's DoReset hides the page UI.Start showed
        gameManager.AddComponent<GameManager>();
        gameManager.AddComponent<ScoreManager>();
    }

    static void BuildNotification(GameObject root)
    {
        // The popup's canvas is created inactive under the persistent root; Program's screen
        // command prints its title and description texts while Notification.isOpened is true.
        Notification n = Obj("Notification", root).AddComponent<Notification>();
        n.canvas = Obj("Canvas", n.gameObject, active: false);
        n._canvas = n.canvas.AddComponent<Canvas>();
        n.NotificationPanel = Img(n.canvas, "Panel");
        GameObject popUp = n.UIParentPopUp = Obj("PopUp", n.canvas);
        n.UIPopUpTitle = Txt(popUp, "Title");
        n.UIPopUpDescription = Txt(popUp, "Description");
        // Each popup kind has its own image with its own sprite name; all are children of PopUp.
        n.UIRateImage = Img(popUp, "RateImage", "rate").gameObject;
        n.UIRevivalImage = Img(popUp, "RevivalImage", "revival").gameObject;
        n.UICoinRevivalImage = Img(popUp, "CoinRevivalImage", "coin_revival").gameObject;
        n.UISuccessImage = Img(popUp, "SuccessImage", "success").gameObject;
        n.UIErrorImage = Img(popUp, "ErrorImage", "error").gameObject;
        n.UIPAUSEImage = Img(popUp, "PauseImage", "pause").gameObject;
        n.UIWowImage = Img(popUp, "WowImage", "wow").gameObject;
        n.characterImage = Img(popUp, "CharacterImage");
        n.UICharacterImage = n.characterImage.gameObject;
        n.UICharacterImage.AddComponent<CharacterRotation>().characterTransform = n.UICharacterImage.transform;
        n.UIRuby = Img(popUp, "Ruby", "ruby").gameObject;
        n.rubyCount = Txt(n.UIRuby, "Count");
        // The ruby count text and its particles are children of the Ruby image, so deactivating
        // that image hides them too.
        n.rubyParticle = Particles(n.UIRuby, "Particles", 0);
        // Yes: Submit, No and Ok: ClosePopUp (Share shows only on the WOW popup, which nothing opens)
        n.button = Obj("Buttons", n.canvas);
        // buttons and buttonTexts share these indices: 0 Yes, 1 No, 2 Ok, 3 Share, and each
        // button's label is a child Text named Text.
        string[] names = { "Yes", "No", "Ok", "Share" };
        n.buttons = new GameObject[4];
        n.buttonTexts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            n.buttons[i] = Btn(n.button, names[i]);
            n.buttonTexts[i] = Txt(n.buttons[i], "Text");
        }
        // The progress bar starts inactive; its own Image serves as the panel, and the Loading
        // image is a child of it.
        n.UIParentProgressBar = Obj("ProgressBar", n.canvas, active: false);
        n.UIProgressBarPanel = n.UIParentProgressBar.AddComponent<Image>();
        n.UIProgressBarLoading = Img(n.UIParentProgressBar, "Loading", "loading").gameObject;
    }

    static void BuildUI(GameObject prefabs, Controllers c)
    {
        // These four components share the UI object, so a plain Btn under it, such as UpdateInfo's
        // Close, can still reach their methods: Program's click walks up the parents until some
        // component has the method.
        GameObject uiObj = Obj("UI");
        UI ui = uiObj.AddComponent<UI>();
        NewUpdateInfo updateInfo = uiObj.AddComponent<NewUpdateInfo>();
        uiObj.AddComponent<Permission>();
        PurchaseManager purchaseManager = uiObj.AddComponent<PurchaseManager>();
        ui.pageParent = Obj("Pages", uiObj).AddComponent<Canvas>().transform;

        IncentiveService offers = Obj("Offers", uiObj).AddComponent<IncentiveService>();
        // The offer buttons are made with UBtn, so each one's handler is a UIButton method on that
        // button.
        offers.watchAdButton = UBtn(offers.gameObject, "WatchAd");              // WatchAd 25
        offers.freeOfferButton = UBtn(offers.gameObject, "FreeGift");           // FreeGift
        offers.characterOfferButton = UBtn(offers.gameObject, "CharacterOffer"); // UnlockRandomCharacter

        // One TimerView, inactive at start, is used by both the challenge timer and the gameplay
        // page.
        TimerView timerView = Obj("Timer", uiObj, active: false).AddComponent<TimerView>();
        timerView.filledImage = Img(timerView.gameObject, "Fill", "timer");
        c.challengeController.challengeTimer.timerView = timerView;
        // The tournament name starts hidden; TournamentController holds both the object and its
        // Text.
        c.tournamentController.tournamentNameObj = Obj("TournamentName", uiObj, active: false);
        c.tournamentController.tournamentName = c.tournamentController.tournamentNameObj.AddComponent<Text>();

        updateInfo.UpdateInfo = Obj("UpdateInfo", uiObj);
        updateInfo.UpdatePanel = Img(updateInfo.UpdateInfo, "Panel").gameObject;
        Txt(updateInfo.UpdatePanel, "whats_new", key: true);
        Btn(updateInfo.UpdatePanel, "Close");                                  // CloseUpdateInfo

        // Made active by Img and then switched off, so the UI's loading panel exists but is
        // hidden.
        ui.loadingPanel = Img(uiObj, "Loading").gameObject;
        ui.loadingPanel.SetActive(false);

        GameObject items = Obj("Items", prefabs);
        // 61 character items named char0 to char60, under Prefabs. Each item's characterSprite
        // carries its object's name, and each has a Locker child image.
        purchaseManager.items = new ItemInfo[61];
        for (int i = 0; i < purchaseManager.items.Length; i++)
        {
            ItemInfo item = Btn(items, "char" + i).AddComponent<ItemInfo>();   // Select
            item.characterSprite = new Sprite(item.name);
            item.characterImage = Img(item.gameObject, "Image");
            item.locker = Img(item.gameObject, "Locker", "lock").gameObject;
            purchaseManager.items[i] = item;
        }

        // Each page is built under Prefabs and stored on UI; Page gives every one a UIPage, and
        // each also gets its own script.
        ui.menuPrefab = MenuPage(prefabs);
        ui.gamePlayPrefab = GamePlayPage(prefabs, timerView);
        ui.gameOverPrefab = GameOverPage(prefabs);
        ui.challengePrefab = ChallengePage(prefabs, c.challengeController.challenge);
        ui.tournamentPrefab = TournamentPage(prefabs, c.tournamentController.tournaments);
        ui.fixturePrefab = FixturePage(prefabs);
        ui.languagePrefab = LanguageChoicePage(prefabs);
        ui.purchasePrefab = PurchasePage(prefabs);
        ui.fortuneWheelPrefab = FortunePage(prefabs);
    }

    /// <summary>
    /// Top holds the title, sound toggle and shop. Bottom holds the mode buttons and a toggler
    /// whose two sets start with Set1 shown and Set2 hidden.
    /// </summary>
    static GameObject MenuPage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "Menu");
        UIMenu menu = page.AddComponent<UIMenu>();
        menu.panelImage = page.AddComponent<Image>();
        menu.top = Obj("Top", page);
        menu.bottom = Obj("Bottom", page);
        Txt(menu.top, "game_modes", key: true);
        UISound uiSound = page.AddComponent<UISound>();
        uiSound.soundImage = UBtn(menu.top, "Sound").GetComponent<Image>();          // ToggleSound
        uiSound.soundOnSprite = new Sprite("sound_on");
        uiSound.soundOffSprite = new Sprite("sound_off");
        UBtn(menu.top, "Shop", "purchase");                                           // Purchase
        UBtn(menu.bottom, "Play", "tap");                                             // PlayEndless
        UBtn(menu.bottom, "Challenge", "challenge");                                  // ChallengePage
        UBtn(menu.bottom, "Tournament", "tournament");                                // TournamentPage
        UBtn(menu.bottom, "Fortune");                                                 // Fortune
        UBtn(menu.bottom, "BonusRound");                                              // BonusRound
        UIButtonSetToggler toggler = Btn(menu.bottom, "Toggle").AddComponent<UIButtonSetToggler>();  // ToggleButton
        toggler.set1 = Obj("Set1", menu.bottom);
        toggler.set2 = Obj("Set2", menu.bottom, active: false);
        UBtn(toggler.set1, "Leaderboard");                                            // Leaderboard
        UBtn(toggler.set1, "Achievements");                                           // Achievement
        UBtn(toggler.set1, "Share", "share");                                         // Share
        // Txt returns the label, so UILocalizationMoreGames goes on the keyed more_games text and
        // not on the button.
        Txt(UBtn(toggler.set2, "MoreGames"), "more_games").gameObject.AddComponent<UILocalizationMoreGames>();  // MoreGames
        UBtn(toggler.set2, "Like");                                                   // Like
        UBtn(toggler.set2, "Language", "language");                                   // LanguagePage
        return page;
    }

    static GameObject GamePlayPage(GameObject prefabs, TimerView timerView)
    {
        GameObject page = Page(prefabs, "GamePlay");
        UIGamePlay gamePlay = page.AddComponent<UIGamePlay>();
        UIGamePlayScore score = page.AddComponent<UIGamePlayScore>();
        // Score starts at 0 and Best starts empty; the tutorial, with its two hands, starts
        // inactive.
        score.scoreText = Txt(page, "Score", "0");
        score.bestScoreText = Txt(page, "Best");
        gamePlay.timerView = timerView;
        gamePlay.tutorialUI = Obj("Tutorial", page, active: false).AddComponent<UITutorial>();
        Txt(gamePlay.tutorialUI.gameObject, "tutorial", key: true);
        gamePlay.tutorialUI.leftHand = Hand(gamePlay.tutorialUI.gameObject, "LeftHand");
        gamePlay.tutorialUI.rightHand = Hand(gamePlay.tutorialUI.gameObject, "RightHand");
        UBtn(page, "Pause");                                                          // Back
        return page;
    }

    static GameObject GameOverPage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "GameOver");
        UIGameOver gameOver = page.AddComponent<UIGameOver>();
        gameOver.panelImage = page.AddComponent<Image>();
        UIGameOverScore score = page.AddComponent<UIGameOverScore>();
        Txt(page, "game_over", key: true);
        score.scoreText = Txt(page, "Score", "0");
        score.bestScoreText = Txt(page, "Best");
        // BestScore, with its new_record text and fireworks, starts hidden, as does the gift
        // popup.
        gameOver.bestScore = Obj("BestScore", page, active: false);
        Txt(gameOver.bestScore, "new_record", key: true);
        CelebrationParticleSystem fireworks = Obj("Fireworks", gameOver.bestScore).AddComponent<CelebrationParticleSystem>();
        // Three firework bursts, each inactive and carrying a ParticleEffect; all sit at the
        // BestScore centre, because Particles only offsets x.
        fireworks.particleSystems = new ParticleSystem[3];
        for (int i = 0; i < 3; i++)
        {
            fireworks.particleSystems[i] = Particles(fireworks.gameObject, "Burst" + i, 0);
            fireworks.particleSystems[i].gameObject.AddComponent<ParticleEffect>();
            fireworks.particleSystems[i].gameObject.SetActive(false);
        }
        UBtn(page, "Replay");                                                         // Replay
        UBtn(page, "Home");                                                           // Home
        UBtn(page, "Share", "share");                                                 // Share
        gameOver.reviveButton = UBtn(page, "Revive");                                 // Revive
        page.AddComponent<CheckWatchAdButton>().watchAdButton = UBtn(page, "WatchAd"); // WatchAd 25
        Btn(page, "Gift");                                                            // OpenGiftPopUp
        gameOver.giftPopUp = Obj("GiftPopUp", page, active: false);
        // GiftBox and Close are plain Btns with no UIButton, so a click on them runs a matching
        // method on a component further up the parents.
        GameObject giftBox = Btn(gameOver.giftPopUp, "GiftBox");                      // OpenGift; its animation calls GiveRubyFromGiftBox
        gameOver.giftAnimator = giftBox.AddComponent<Animator>();
        giftBox.AddComponent<AnimationEvent>();
        Btn(gameOver.giftPopUp, "Close");                                             // CloseGiftPopUp
        gameOver.coinPS = Particles(gameOver.giftPopUp, "Coins", 0);
        return page;
    }

    static GameObject ChallengePage(GameObject prefabs, ChallengeController.Challegenge[] challenges)
    {
        GameObject page = Page(prefabs, "Challenge");
        UIChallenge uiChallenge = page.AddComponent<UIChallenge>();
        uiChallenge.panelImage = page.AddComponent<Image>();
        Txt(page, "challenge", key: true);
        Currency(page);
        // One row for each entry in the challenges array, so adding a challenge in Build adds a
        // row here; each row's label object is named after the challenge, which makes that name
        // its language key.
        uiChallenge.items = new UIChallengeItem[challenges.Length];
        for (int i = 0; i < challenges.Length; i++)
        {
            UIChallengeItem item = uiChallenge.items[i] = Obj("Challenge" + i, page).AddComponent<UIChallengeItem>();
            Txt(item.gameObject, challenges[i].challengeName, key: true);
            item.button = UBtn(item.gameObject, "Play");                              // PlayChallenge i
            item.completeButton = Img(item.gameObject, "Completed", "completed").gameObject;
        }
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    static GameObject TournamentPage(GameObject prefabs, Tournament[] tournaments)
    {
        GameObject page = Page(prefabs, "Tournament");
        UITournament uiTournament = page.AddComponent<UITournament>();
        uiTournament.panelImage = page.AddComponent<Image>();
        Txt(page, "tournament", key: true);
        Currency(page);
        uiTournament.ps = Particles(page, "Burst", 0);
        // One row for each tournament; the entry fee shows as the float's text, for example 50 for
        // tournament_1.
        uiTournament.items = new UITournamentItem[tournaments.Length];
        for (int i = 0; i < tournaments.Length; i++)
        {
            UITournamentItem item = uiTournament.items[i] = Obj("Tournament" + i, page).AddComponent<UITournamentItem>();
            Txt(item.gameObject, tournaments[i].tournamentName, key: true);
            item.button = UBtn(item.gameObject, "Play");                              // Fixture i
            item.completeButton = Img(item.gameObject, "Completed", "completed").gameObject;
            item.entryFee = Txt(item.gameObject, "EntryFee", tournaments[i].entryFee.ToString()).gameObject;
        }
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    static GameObject FixturePage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "Fixture");
        UIFixture fixture = page.AddComponent<UIFixture>();
        fixture.panelImage = page.AddComponent<Image>();
        fixture.vsSprite = new Sprite("vs");
        fixture.aiSprite = new Sprite("ai");
        Currency(page);
        // Round i is played while the tournament's state is i: 4 matches, then 2, then the final
        int[] matchCount = { 1, 2, 4 };
        // Round r has matchCount[r] matches: Round0 has 1, Round1 has 2 and Round2 has 4. For
        // example, tournament_3 has 3 matches, so its start state of 2 begins on Round2's four
        // matches.
        fixture.uiMatches = new UIMatches[3];
        for (int r = 0; r < 3; r++)
        {
            UIMatches round = fixture.uiMatches[r] = Obj("Round" + r, page).AddComponent<UIMatches>();
            round.panelImage = round.gameObject.AddComponent<Image>();
            round.matches = new Matches[matchCount[r]];
            for (int i = 0; i < matchCount[r]; i++)
            {
                GameObject match = Obj("Match" + i, round.gameObject);
                Image ai = Img(match, "AI");
                GameObject vs = Obj("VS", match, active: false);
                // In each match, Button and AI are created active and then switched off, while VS
                // is created inactive.
                round.matches[i] = new Matches
                {
                    anim = match.AddComponent<Animator>(),
                    buttonImage = Img(match, "Button"),
                    aiPlayer = ai.gameObject,
                    aiPlayerImage = ai,
                    vs = vs,
                    vsAiImage = Img(vs, "Jersey"),
                };
                round.matches[i].buttonImage.gameObject.SetActive(false);
                ai.gameObject.SetActive(false);
            }
        }
        UBtn(page, "Play");                                                           // PlayTournament 0
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    static GameObject LanguageChoicePage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "Language");
        LanguagePage languagePage = page.AddComponent<LanguagePage>();
        languagePage.panelImage = page.AddComponent<Image>();
        languagePage.languageTitle = Txt(page, "language", key: true);
        languagePage.selectedLanguageButtonSprite = new Sprite("selected");
        languagePage.deselectedLanguageButtonSprite = new Sprite("deselected");
        languagePage.parent = Obj("Languages", page);
        // Named as the language files; ChangeLanguage <name> on the page
        languagePage.buttons = new[] { LanguageButton(languagePage.parent, "English", "English"), LanguageButton(languagePage.parent, "French", "Français") };
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    static GameObject PurchasePage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "Purchase");
        UIPurchase purchase = page.AddComponent<UIPurchase>();
        purchase.panelImage = page.AddComponent<Image>();
        Txt(page, "purchase", key: true);
        Currency(page);
        purchase.canvas = Obj("Items", page).AddComponent<Canvas>();               // PurchaseManager.LoadItems puts char0..char60 here
        UBtn(page, "RemoveAd").AddComponent<UIAdButton>();                            // RemoveAd
        UBtn(page, "Restore");                                                        // Restore
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    static GameObject FortunePage(GameObject prefabs)
    {
        GameObject page = Page(prefabs, "Fortune");
        UIFortune fortune = page.AddComponent<UIFortune>();
        fortune.panelImage = page.AddComponent<Image>();
        Currency(page);
        // The wheel is its own prefab under Prefabs, not a child of the page.
        fortune.fortuneWheel = FortuneWheel(prefabs);
        fortune.rotateButton = UBtn(page, "Spin");                                   // RotateWheel
        fortune.watchAdButton = UBtn(page, "WatchAd");                                // WatchAd 25
        UBtn(page, "Back");                                                           // Back
        return page;
    }

    // Eight parts at 45° steps; each part's collider box sits on the rim, wide enough that one of
    // them overlaps the hook's box at any angle the wheel stops at
    static GameObject FortuneWheel(GameObject prefabs)
    {
        Fortune fortune = Obj("FortuneWheel", prefabs).AddComponent<Fortune>();
        fortune.selectedColor = Color.yellow;
        fortune.cellColor1 = Color.white;
        fortune.cellColor2 = new Color(0.6f, 0.8f, 1, 1);
        // Prizes in part order: Part1 gets 10, Part2 150, and so on to Part8 at 500; each
        // valueSprites entry is a sprite named by its number.
        int[] prizes = { 10, 150, 25, 200, 50, 300, 75, 500 };
        fortune.valueSprites = new Sprite[prizes.Length];
        GameObject hook = Spr(fortune.gameObject, "Hook", "hook", 0, 1.9f).gameObject;
        hook.AddComponent<Hook>();
        BoxCollider hookBox = hook.AddComponent<BoxCollider>();
        hookBox.isTrigger = true;
        // As wide as lets the hook's box and a part's (1.0 wide, 1.8 from the centre) meet at the
        // 22.5-degree border between two parts: at any stop angle one part touches the hook
        hookBox.size = new Vector3(2 * (1.8f * Mathf.Sin(22.5f * Mathf.Deg2Rad) - 0.5f), 0.4f, 1);
        GameObject wheel = Spr(fortune.gameObject, "Wheel", "wheel", 0, 0).gameObject;
        // An angular drag of 0 means the rigidbody's own drag does not slow the wheel's spin.
        wheel.AddComponent<Rigidbody>().angularDrag = 0;
        GameObject parts = Obj("WheelParts", wheel);
        for (int i = 1; i <= 8; i++)
        {
            GameObject part = Obj("Part" + i, parts);
            // Part i is rotated by -45·(i-1) degrees about z: Part1 at 0, Part2 at -45, up to
            // Part8 at -315. Its sprites sit 1.2 out and its collider 1.8 out along the rotated y
            // axis.
            part.transform.localRotation = Quaternion.Euler(0, 0, -45 * (i - 1));
            Spr(part, "BgSprite", "cell", 0, 1.2f);
            Spr(part, "Value", null, 0, 1.2f);
            BoxCollider box = Obj("Collider", part, 0, 1.8f).AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(1.0f, 0.6f, 1);
            fortune.valueSprites[i - 1] = new Sprite(prizes[i - 1].ToString());
        }
        return fortune.gameObject;
    }

    // ---- helpers: one object a line ----

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        // Parents with worldPositionStays false, so x and y are local to the parent; the object is
        // deactivated last, after it is placed.
        GameObject g = new GameObject(name);
        if (parent != null)
            g.transform.SetParent(parent.transform, false);
        g.transform.localPosition = new Vector3(x, y, 0);
        if (!active)
            g.SetActive(false);
        return g;
    }

    static GameObject Page(GameObject prefabs, string name)
    {
        // Every page is a UIPage under Prefabs, so it stays inactive until it is cloned.
        GameObject page = Obj(name, prefabs);
        page.AddComponent<UIPage>();
        return page;
    }

    static Image Img(GameObject parent, string name, string sprite = null)
    {
        // With no sprite name the image has no sprite, and Program's screen command skips such
        // images.
        Image image = Obj(name, parent).AddComponent<Image>();
        if (sprite != null)
            image.sprite = new Sprite(sprite);
        return image;
    }

    // A text; with key, its object's name is the language key UILocalization looks up
    static Text Txt(GameObject parent, string name, string text = "", bool key = false)
    {
        // Program's screen command lists only enabled texts that are not empty, so a keyed text
        // left at the default "" shows there only after something fills it.
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        if (key)
            t.gameObject.AddComponent<UILocalization>();
        return t;
    }

    static GameObject Btn(GameObject parent, string name)
    {
        // A bare button: an Image and a Button on a new child, with no handler component of its
        // own.
        GameObject button = Obj(name, parent);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        return button;
    }

    // A button whose handler is a UIButton method; label is a language key
    static GameObject UBtn(GameObject parent, string name, string label = null)
    {
        // The label is a child named after its key, so the button keeps its given name; for
        // example, Play gets the label tap.
        GameObject button = Btn(parent, name);
        button.AddComponent<UIButton>();
        if (label != null)
            Txt(button, label, key: true);
        return button;
    }

    static GameObject LanguageButton(GameObject parent, string language, string label)
    {
        // Has BG and Label children; the label is not keyed, so it keeps literal text such as
        // Français.
        GameObject button = Btn(parent, language);
        Img(button, "BG");
        Txt(button, "Label", label);
        return button;
    }

    static GameObject Hand(GameObject parent, string name)
    {
        // Both tutorial hands are built alike: a hand image whose MoveX gets maxX 40 and a 0.5
        // move duration.
        MoveX move = Img(parent, name, "hand").gameObject.AddComponent<MoveX>();
        move.maxX = 40;
        move.moveDuration = 0.5f;
        return move.gameObject;
    }

    static void Currency(GameObject parent)
    {
        // Five pages get their own Currency block: a value text starting at 0, plus NotEnough and
        // Increase animators.
        UIPurchasePageCurrency currency = Obj("Currency", parent).AddComponent<UIPurchasePageCurrency>();
        currency.currencyText = Txt(currency.gameObject, "Value", "0");
        currency.notEnoughCurrency = Obj("NotEnough", currency.gameObject).AddComponent<Animator>();
        currency.increaseAnim = Obj("Increase", currency.gameObject).AddComponent<Animator>();
    }

    static SpriteRenderer Spr(GameObject parent, string name, string sprite, float x, float y)
    {
        // A null sprite name leaves the renderer without a sprite, as for Field and the ball's
        // Sprite; the screen command skips such renderers.
        SpriteRenderer sr = Obj(name, parent, x, y).AddComponent<SpriteRenderer>();
        if (sprite != null)
            sr.sprite = new Sprite(sprite);
        return sr;
    }

    static ParticleSystem Particles(GameObject parent, string name, float x)
    {
        // Offsets only along x; playOnAwake is off, so nothing plays until it is started.
        ParticleSystem ps = Obj(name, parent, x).AddComponent<ParticleSystem>();
        ps.playOnAwake = false;
        return ps;
    }

    // A trigger box on a layer
    static GameObject Box(GameObject parent, string name, float x, float y, float width, float height, int layer)
    {
        // Every Box is a trigger BoxCollider2D of the given size on the given layer; the wall, net
        // area, ball, goalkeepers and coin all use it.
        GameObject g = Obj(name, parent, x, y);
        g.layer = layer;
        BoxCollider2D box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = true;
        return g;
    }

    static EnvironmentController.Enivronment Env(string field, Color bgColor)
    {
        // Wraps a field sprite name and a background colour into one Enivronment entry.
        return new EnvironmentController.Enivronment { field = new Sprite(field), bgColor = bgColor };
    }

    /// <summary>
    /// The achievement key is the upper-cased name between a fixed prefix and suffix; for example,
    /// challenge_1 puts CHALLENGE_1 after ACHIEVEMENT_ID_.
    /// </summary>
    static ChallengeController.Challegenge NewChallenge(string name, int reward, int score, float time, int players)
    {
        return new ChallengeController.Challegenge
        {
            challengeName = name, rewardCoin = reward, score = score, time = time, players = players,
            achievementKey = "ACHIEVEMENT_ID_" + name.ToUpper() + "_PLACEHOLDER",
        };
    }

    /// <summary>
    /// startState is matches - 1: tournament_2, with 2 matches, starts at state 1, which is
    /// Round1's two matches, and then goes to 0 for the final.
    /// </summary>
    static Tournament NewTournament(string name, int matches, int maxPlayers, float entryFee, float reward)
    {
        return new Tournament
        {
            tournamentName = name, totalMatches = matches, startState = matches - 1, maxPlayers = maxPlayers,
            entryFee = entryFee, rewardCoin = reward,
            achievementKey = "ACHIEVEMENT_ID_" + name.ToUpper() + "_PLACEHOLDER",
        };
    }
}
