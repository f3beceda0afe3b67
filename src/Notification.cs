/*
 * Shows a single modal popup whose buttons, icon and action depend on a TYPE value, plus a
 * separate animated progress bar on the same canvas. OpenPopUp fills the title and text, applies
 * one layout per TYPE, records it in CURRENT_ACTION and slides the panel in. A button then calls
 * Submit, which runs the action for CURRENT_ACTION through ClosePopUp's slide-out coroutine.
 * Static flags such as isOpened are shared with other classes, and Navigation's isInLoading blocks
 * new popups during a scene change. A popup opened with isToReload sends the game back to scene 0
 * when it closes.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using System.Linq.Expressions;

// Notification is used for notify user about alert issues, this is a popup notification
public class Notification : MonoBehaviour {

    // Notification TYPE
    public enum TYPE
    {
        ERROR,          // Error type
        SUCCESS,        // Success type
        RATE,           // Rate App type
        REVIVAL,        // Revival type
        COIN_REVIVAL,   // Coin Revival Type
        ERROR_REVIVAL,  // Error Revival Type
        PAUSE,          // Pause Type
        WOW,
        EXIT,
        CHARACTER_UNLOCK,
        RUBY
    }

    public static Notification Instance;
    /// <summary>
    /// True from OpenPopUp until _ClosingPopUp finishes its slide-out. Navigation.Back reads it to
    /// close the popup on Escape, and _HidingProgressBar keeps the canvas on while it is set.
    /// </summary>
    public static bool          isOpened;
    /// <summary>
    /// While true, _ShowingPopUp exits without sliding the popup in; _ZoomTo holds it true for the
    /// length of its scaling loop.
    /// </summary>
    public static bool          isNotificationZoomBusy;
    /// <summary>
    /// Checked by _ClosingPopUp, which exits without closing or invoking its callback while this is
    /// true.
    /// </summary>
    public static bool          isNotificationFadeBusy;
    public static bool          timeToShowWow;

    public GameObject           canvas;                     //Canvas
    public Canvas               _canvas;                    //Canvas
    public Image characterImage;
    public Text rubyCount;
    public GameObject button;

    /// <summary>
    /// Set by OpenPopUp and read by Submit and the ClosePopUp callback to decide what happens on
    /// confirm; it can differ from the TYPE passed in, as for CHARACTER_UNLOCK.
    /// </summary>
    public TYPE                 CURRENT_ACTION;             //Current type of the notification
    public Image                NotificationPanel;          // Panel, that contain the notification panel
    public Text                 UIPopUpTitle;               // Contain GameObject of notification Title UI
    public Text                 UIPopUpDescription;         // Contain GameObject of notification Description UI
    public GameObject           UIParentPopUp;              // Contain GameObject of notification Parent UI
    public GameObject           UIRateImage;
    public GameObject           UIRevivalImage;
    public GameObject           UICoinRevivalImage;
    public GameObject           UISuccessImage;
    public GameObject           UIErrorImage;
    public GameObject           UIPAUSEImage;
    public GameObject           UIWowImage;
    public GameObject           UICharacterImage;
    public GameObject           UIRuby;
    public ParticleSystem       rubyParticle;
    /// <summary>
    /// Indexed by position: 0 and 1 form the two-button confirm/decline layout, 2 is the lone OK
    /// button, and 3 appears only in the WOW layout. This array needs at least four entries and
    /// buttonTexts at least three.
    /// </summary>
    public GameObject[]         buttons;
    public Text[]               buttonTexts;

    public GameObject			UIParentProgressBar;         // Contain GameObject of notification Parent UI
    public GameObject			UIProgressBarLoading;
    public Image 				UIProgressBarPanel;

    /// <summary>
    /// Guards Submit against repeated taps; it is cleared inside each close callback, so a second
    /// press before the slide-out completes does nothing.
    /// </summary>
    private bool                isClicked;       
    /// <summary>
    /// Copied from OpenPopUp's argument; when set, the next ClosePopUp(bool) call clears it and has
    /// Navigation load scene 0.
    /// </summary>
    public bool isToReload = false;    
    /// <summary>
    /// Statics survive scene loads, so each new instance resets the busy and wow flags that an
    /// interrupted coroutine may have left set.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
            Instance = this;
        isNotificationZoomBusy = false;
        isNotificationFadeBusy = false;
        timeToShowWow = false;
    }

	/// <summary>
	/// Starts the progress bar's show animation and passes true to the callback once both zoom
	/// steps have each waited PV.W_P2.
	/// </summary>
	public void ShowProgressBar(Action<bool> isShowing)
	{
		StartCoroutine (_ShowingProgressBar ((bool isShown) => {
			isShowing(isShown);
		}));
	}

	public void HideProgressBar()
	{
		StartCoroutine (_HidingProgressBar ());
	}

	/// <summary>
	/// Ignored while Navigation is loading a scene, so no popup appears over the loading fade.
	/// Otherwise it marks the popup open, shows the canvas and starts fading the backdrop to 0.9
	/// alpha over 0.2 seconds before the per-type layout is applied.
	/// </summary>
	public void OpenPopUp(string title, string description, TYPE T, bool isToReload = false)
    {
        if (Navigation.Instance.isInLoading)
            return;
		
		this.isToReload = isToReload;
        // Reassigned on every open because Camera.main can be a different object after a scene
        // load.
        _canvas.worldCamera = Camera.main;

        isOpened = true;
        canvas.SetActive(true);

        StartCoroutine(Actions.FadeTo(NotificationPanel, 0.9f, 0.2f));

        UIPopUpTitle.text = title;
		UIPopUpDescription.text = description;

        // Every TYPE has a case, and each sets the visible buttons, their localized labels,
        // CURRENT_ACTION and exactly one of the nine icon objects. Single-action types show only
        // buttons[2] labelled OK; REVIVAL, COIN_REVIVAL, RATE and EXIT show buttons[0] and
        // buttons[1].
        switch (T)
        {

            case TYPE.SUCCESS:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.SUCCESS;
                UISuccessImage.SetActive(true);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
				UIPAUSEImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

            case TYPE.ERROR:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.ERROR;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(true);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

            // Records ERROR as the current action, so Submit closes it the same way as an error
            // popup.
            case TYPE.CHARACTER_UNLOCK:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.ERROR;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(true);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

            // The ruby particle effect plays alongside the slide-in, and closing a RUBY popup
            // refreshes the shown currency balance.
            case TYPE.RUBY:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.RUBY;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(true);
                StartCoroutine(_ShowingPopUp());
                rubyParticle.Play();
                break;

            case TYPE.ERROR_REVIVAL:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.ERROR_REVIVAL;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(true);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

            case TYPE.REVIVAL:
                buttons[0].SetActive(true);
                buttons[1].SetActive(true);
                buttons[2].SetActive(false);
                buttons[3].SetActive(false);
                buttonTexts[0].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.resume));
                buttonTexts[1].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.no));

                CURRENT_ACTION = TYPE.REVIVAL;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(true);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

            case TYPE.COIN_REVIVAL:
                buttons[0].SetActive(true);
                buttons[1].SetActive(true);
                buttons[2].SetActive(false);
                buttons[3].SetActive(false);
                buttonTexts[0].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.resume));
                buttonTexts[1].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.no));

                CURRENT_ACTION = TYPE.COIN_REVIVAL;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(true);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;
            
            case TYPE.RATE:
                buttons[0].SetActive(true);
                buttons[1].SetActive(true);
                buttons[2].SetActive(false);
                buttons[3].SetActive(false);
                buttonTexts[0].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.yes));
                buttonTexts[1].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.later));

                CURRENT_ACTION = TYPE.RATE;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(true);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;
            case TYPE.PAUSE:
                buttons[0].SetActive(false);
                buttons[1].SetActive(false);
                buttons[2].SetActive(true);
                buttons[3].SetActive(false);
                buttonTexts[2].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.ok));

                CURRENT_ACTION = TYPE.PAUSE;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(true);
                UIPAUSEImage.transform.localScale = PV.V_1_1_1;
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
				// Unlike the other types, the pause popup is placed at once by ShowingPopUP
				// instead of sliding in through _ShowingPopUp.
				ShowingPopUP ();
                break;
            // Shows buttons[1] and buttons[3] rather than the usual confirm/decline pair.
            case TYPE.WOW:
                buttons[0].SetActive(false);
                buttons[1].SetActive(true);
                buttons[2].SetActive(false);
                buttons[3].SetActive(true);
                buttonTexts[0].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.share));
                buttonTexts[1].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.no));

                CURRENT_ACTION = TYPE.WOW;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(false);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(true);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;
            // The exit prompt reuses the error icon; confirming it quits the application in
            // Submit.
            case TYPE.EXIT:
                buttons[0].SetActive(true);
                buttons[1].SetActive(true);
                buttons[2].SetActive(false);
                buttons[3].SetActive(false);
                buttonTexts[0].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.yes));
                buttonTexts[1].text = Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.no));

                CURRENT_ACTION = TYPE.EXIT;
                UISuccessImage.SetActive(false);
                UIRevivalImage.SetActive(false);
                UICoinRevivalImage.SetActive(false);
                UIErrorImage.SetActive(true);
                UIRateImage.SetActive(false);
                UIPAUSEImage.SetActive(false);
                UIWowImage.SetActive(false);
                UICharacterImage.SetActive(false);
                UIRuby.SetActive(false);
                StartCoroutine(_ShowingPopUp());
                break;

        }
    }

    /// <summary>
    /// If the game is frozen at timeScale 0 it resumes first, and loadGameModes then clears the
    /// gameplay, game-over and tutorial flags. The slide-out callback clears isInPause and
    /// isClicked, and for a RUBY popup pushes the current "vc" balance to UIPurchasePageCurrency.
    /// </summary>
    public void ClosePopUp(bool loadGameModes = false)
    {
        if (Time.timeScale == 0)
        {
            GameManager.Instance.DoResume();
            if (loadGameModes)
            {
                GlobalData.isInGamePlay = false;
                GlobalData.isGameOver = false;
                GlobalData.isInTutorial = false;
            }
        }

        // The reload fires once: the flag is cleared and Navigation starts loading scene 0 without
        // waiting for the slide-out.
        if (isToReload) {
			isToReload = false;
			Navigation.Instance.LoadLevel (0);
		}

        // Runs only after the slide-out finishes, so isInPause and isClicked stay set during the
        // animation.
        StartCoroutine(_ClosingPopUp((bool isClosed) => {
            GlobalData.isInPause = false;
            isClicked = false;
            if (CURRENT_ACTION == TYPE.RUBY)
            {
                UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"), true);
            }
        }));
    }

    /// <summary>
    /// Animation-only close: it neither resumes time nor clears isInPause, leaving such work to the
    /// caller's callback, which Submit uses to clear isClicked.
    /// </summary>
    public void ClosePopUp(Action<bool> done) {
        StartCoroutine(_ClosingPopUp((bool isClosed) => {
            done(isClosed);
        }));
    }

    /// <summary>
    /// Runs the confirm action for CURRENT_ACTION. Most branches do their work inside the
    /// ClosePopUp callback, so it happens only after the slide-out; PAUSE resumes first and EXIT
    /// quits at once. loadMainMenu matters only for PAUSE, where it clears the gameplay, game-over
    /// and tutorial flags.
    /// </summary>
    public void Submit(bool loadMainMenu = false)
    {
        if (!isClicked)
        {
            isClicked = true;
            switch (CURRENT_ACTION)
            {
                case TYPE.SUCCESS:
                    ClosePopUp((bool isClosed) => { isClicked = false; });
                    break;
                case TYPE.ERROR:
                    ClosePopUp((bool isClosed) => { isClicked = false; });
                    break;
                case TYPE.ERROR_REVIVAL:
                    ClosePopUp((bool isClosed) => { isClicked = false; });
                    break;
                case TYPE.RATE:
                    ClosePopUp((bool isClosed) => { RateApp.Rate(); isClicked = false; RateApp.DoNotShowRateOffer(); });
                    break;
                case TYPE.REVIVAL:
                    // After closing, a video ad plays and the player is revived only if its
                    // callback reports the video finished; isClicked is cleared without waiting
                    // for the ad.
                    ClosePopUp((bool isClosed) => { AdService.ShowVideoAd((bool isVideoFinished) => { if (isVideoFinished) GameManager.Instance.DoRevive(); }); isClicked = false; });
                    break;
                case TYPE.COIN_REVIVAL:

                    ClosePopUp((bool isClosed) => 
                    {   
                        // Takes 25 from the "vc" balance and revives the player once the popup has
                        // closed.
                        Store.Take("vc", 25);
                        GameManager.Instance.DoRevive();
                        isClicked = false;
                    });
                    break;
                case TYPE.PAUSE:
                    // Resumes immediately rather than in the callback, so the game runs during the
                    // slide-out; the flags for loadMainMenu are cleared synchronously too.
                    GameManager.Instance.DoResume();
                    ClosePopUp((bool isClosed) => { GlobalData.isInPause = false; isClicked = false; });
                    if (loadMainMenu)
                    {
                        GlobalData.isInGamePlay = false;
                        GlobalData.isGameOver = false;
                        GlobalData.isInTutorial = false;
                    }
                    break;
                case TYPE.WOW:
                    break;
                case TYPE.EXIT:
                    ClosePopUp((bool isClosed) => { GlobalData.isInPause = false; isClicked = false; });
                    // Quit is requested without waiting for the close animation; in the editor,
                    // where Application.Quit is ignored, the popup still slides out normally.
                    Application.Quit();
                    break;
            }
        }
    }

    /// <summary>
    /// Instant show used only by the PAUSE popup: enables the canvas, sets the backdrop alpha to
    /// 0.8 and puts the button and popup at their PV positions with no animation.
    /// </summary>
    private void ShowingPopUP()
    {
		canvas.SetActive (true);
		Color i = NotificationPanel.color;
		i.a = 0.8f;
		NotificationPanel.color = i;
		Debug.Log (i.a+"COLO");
        button.transform.localPosition = PV.V_0_0;
        UIParentPopUp.transform.localPosition = PV.V_0_0_0;
    }

	/// <summary>
	/// Activates the canvas and progress bar, then zooms the loading graphic to PV.V_1P3_1P3_1P3
	/// and back to PV.V_1_1_1, yielding PV.W_P2 after each step before reporting true.
	/// </summary>
	IEnumerator _ShowingProgressBar(Action<bool> isShown)
	{
		canvas.SetActive (true);
		_canvas.worldCamera = Camera.main;
		StartCoroutine(Actions.FadeTo(NotificationPanel, 0.9f, 0.2f));
		UIParentProgressBar.SetActive (true);
		StartCoroutine(Actions.ZoomTo(UIProgressBarLoading, PV.V_1P3_1P3_1P3, 0.2f));
		yield return PV.W_P2;
		StartCoroutine(Actions.ZoomTo(UIProgressBarLoading, PV.V_1_1_1, 0.2f));
		yield return PV.W_P2;
		isShown (true);
	}
    
	IEnumerator _HidingProgressBar()
	{
		StartCoroutine(Actions.ZoomTo(UIProgressBarLoading, PV.V_1P3_1P3_1P3, 0.2f));
		yield return PV.W_P2;
		StartCoroutine(Actions.ZoomTo(UIProgressBarLoading, PV.V_0_0_0, 0.2f));
		StartCoroutine(Actions.FadeTo(UIProgressBarPanel, -0.1f, 0.2f));
		
		yield return PV.W_P2;
		UIParentProgressBar.SetActive (false);
		// The canvas is shared with the popup, so it stays active if a popup opened while the bar
		// was showing.
		if (!isOpened)
			canvas.SetActive (false);
	}

    /// <summary>
    /// Skipped while a zoom holds isNotificationZoomBusy. The popup first moves to (-100, 0, 0),
    /// then the button and popup both move to PV.V_0_0, with the coroutine waiting only on the
    /// popup's move.
    /// </summary>
    IEnumerator _ShowingPopUp()
    {
        if (isNotificationZoomBusy)
            yield break;
        
        yield return StartCoroutine (Actions.MoveTo (UIParentPopUp, new Vector3 (-100, 0, 0), 0.2f));
        StartCoroutine (Actions.MoveTo (button, PV.V_0_0, 0.2f));
        yield return StartCoroutine (Actions.MoveTo (UIParentPopUp, PV.V_0_0, 0.2f));
    }

    /// <summary>
    /// Does nothing, and never calls back, while isNotificationFadeBusy is set. Otherwise an open
    /// popup is nudged to x -100. After PV.W_P2 it and the button slide to x 1000 as the backdrop
    /// fades out. After a second PV.W_P2 the popup is marked closed, the canvas is hidden and the
    /// callback gets true.
    /// </summary>
    IEnumerator _ClosingPopUp(Action<bool> isClosed)
    {
        if (isNotificationFadeBusy)
            yield break;

        // Every close clears the pending rate-offer flag, whatever the popup type.
        RateApp.isNeedToShowRate = false;
		if (isOpened)
			StartCoroutine (Actions.MoveTo (UIParentPopUp, new Vector3 (-100, 0, 0), 0.2f));
		yield return PV.W_P2;
		StartCoroutine (Actions.MoveTo (UIParentPopUp, new Vector3 (1000, 0, 0), 0.2f));
		StartCoroutine (Actions.MoveTo (button, new Vector3 (1000, 0, 0), 0.2f));
		StartCoroutine (Actions.FadeTo (NotificationPanel, 0f, 0.2f));
		yield return PV.W_P2;
		

        // isOpened stays true through the whole animation, so Escape presses during it still go to
        // ClosePopUp.
        isOpened = false;
        canvas.SetActive(false);

        isClosed(true);
        yield return null;
    }

    public void ButtonSound()
    {
        SoundManager.Instance.PlaySound(SoundManager.Instance.button);
    }

    public void ToggleSound()
    {
    }

    /// <summary>
    /// Lerps the object's local scale from its current value to the target, with t rising by
    /// deltaTime/duration each frame; for example, duration 0.2 at 60 fps takes about 12 frames.
    /// isNotificationZoomBusy stays true for the whole loop.
    /// </summary>
    IEnumerator _ZoomTo(GameObject gameObject, Vector3 scale, float duration)
    {
        isNotificationZoomBusy = true;
        Vector3 startScale = gameObject.transform.localScale;
        float t = 0f;
        while (t < 1.0f)
        {
            t += Time.deltaTime / duration;
            gameObject.transform.localScale = Vector3.Lerp(startScale, scale, t);
            yield return null;
        }
        isNotificationZoomBusy = false;
    }

    public void OneTimeWowPopUps()
    {
    }

    /// <summary>
    /// Opens the WOW popup using the localized share title and wow_panda message.
    /// </summary>
    public void ShowWowPanda()
    {
        OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.share))
                , Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.wow_panda)), TYPE.WOW);
    }
}
