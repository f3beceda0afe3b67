/*
 * Changes scenes behind a fading loading panel and routes the Escape key to a layered back action.
 * LoadLevel runs StartLoading, which shows the canvas, fades the panel from transparent to opaque
 * and then loads the scene. The sceneLoaded handler then fades it out through EndLoading, unless
 * autoEnd was false, which leaves the caller to call EndLoadingLevel. While isInLoading is true,
 * further LoadLevel calls, Escape presses and Notification popups are ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using System.Linq.Expressions;

public class Navigation : MonoBehaviour
{

	public static Navigation Instance;
	public Canvas canvas;
	public Image loadingPanel;
	[HideInInspector]
	public bool isInLoading;
	private bool isToEndAutomatically = false;
	public float loadingTime = 0.2f;

	void Awake()
	{
		if (Instance == null)
			Instance = this;
	}

	public void LoadLevel(int levelNo, bool autoEnd = true)
	{
		if (!isInLoading)
			StartCoroutine(StartLoading(levelNo, autoEnd));
	}

	public void EndLoadingLevel()
	{
		StartCoroutine(EndLoading());
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !isInLoading)
		{
			Back();
		}
	}
	/// <summary>
	/// Closes the topmost overlay first, in this order: notification, update info, cross-promotion
	/// interstitial, more games. Otherwise it pauses or resumes gameplay, hides the game-over gift
	/// popup, asks before quitting from the menu or game-over page in scene 0, and loads scene 0 in
	/// every other case.
	/// </summary>
	public void Back()
	{
		//When notification is opened
		if (Notification.isOpened)
		{
			Notification.Instance.ClosePopUp(false);
			return;
		}

		// NEW UPDATE INFO
		if (NewUpdateInfo.isOpen) {
			NewUpdateInfo.Instance.CloseUpdateInfo ();
			return;
		}

		// CROSS PROMOTION FB ADD OR MORE GAMES
		if (CrossPromotion.IsShowingInterstitialAd ()) {
			CrossPromotion.CloseInterstitialAd ();
			return;
		}
		if (CrossPromotion.IsShowingMoreGames ()) {
			CrossPromotion.CloseMoreGames ();
			return;
		}

		if (GlobalData.isInGamePlay && !GlobalData.isInTutorial && !GlobalData.isInPause)
			GameManager.Instance.DoPause ();
		else if (GlobalData.isInPause)
			GameManager.Instance.DoResume ();
		else {
			if (UI.Instance.currentActivePage.name == UI.Instance.languagePrefab.name) {
					LoadLevel (0);
					return;
			}

			if (UIGameOver.Instance != null && UIGameOver.Instance.giftPopUp.activeSelf) {
				UIGameOver.Instance.giftPopUp.SetActive (false);
				return;
			}

			if (UI.Instance.currentActivePage.name == UI.Instance.menuPrefab.name
				|| UI.Instance.currentActivePage.name == UI.Instance.gameOverPrefab.name) {
				if (SceneManager.GetActiveScene().buildIndex == 0) {
					Notification.Instance.OpenPopUp (
						Localize.Instance.GetTextValue (Localize.GetMemberName (() => Messages.exit)),
						Localize.Instance.GetTextValue (Localize.GetMemberName (() => Messages.quit_game)),
						Notification.TYPE.EXIT, false);
					return;
				}
			}

			if(UI.Instance.currentActivePage.name == UI.Instance.challengePrefab.name || 
				UI.Instance.currentActivePage.name == UI.Instance.tournamentPrefab.name){
				LoadLevel(0);
				return;
			}

			//default
			LoadLevel(0);
		}
	}

	void OnApplicationPause()
	{
		if (GlobalData.isInGamePlay)
		{
			GameManager.Instance.DoPause();
		}
	}

	void OnEnable()
	{
		SceneManager.sceneLoaded += OnSceneLoaded;
	}

	void OnDisable()
	{
		SceneManager.sceneLoaded -= OnSceneLoaded;
	}

	void OnSceneLoaded(Scene scene, LoadSceneMode mode)
	{
		if (isToEndAutomatically)
		{
			EndLoadingLevel();
		}
	}
	IEnumerator StartLoading(int level, bool autoEnd)
	{
		// Set before the fade starts, so repeat calls during it are dropped by LoadLevel's check.
		isInLoading = true;
		isToEndAutomatically = autoEnd;
		canvas.gameObject.SetActive(true);
		Color loadingPanelColor = loadingPanel.color;
		// Alpha is forced to 0 so the fade-in always begins from transparent.
		loadingPanelColor.a = 0f;
		loadingPanel.color = loadingPanelColor;
		yield return StartCoroutine(Actions.FadeTo(loadingPanel, 1, loadingTime));
		SceneManager.LoadScene(level);
	}

	IEnumerator EndLoading()
	{
		yield return StartCoroutine(Actions.FadeTo(loadingPanel, 0, loadingTime));
		canvas.gameObject.SetActive(false);
		isToEndAutomatically = true;
		isInLoading = false;
	}
}
