/*
 * Decides which of three offer buttons to show, using PlayerPrefs flags, a saved timestamp, the
 * store's currency balance and whether a video ad is available. Awake makes the first instance the
 * shared Instance, and Start runs CheckToShowOffer through it. StoreEvents also calls
 * CheckToShowOffer whenever a currency balance changes. SaveCurrentTime writes the timestamp and
 * GetTime reads it back, so the two must agree on its format.
 */
using System;
using UnityEngine;

public class IncentiveService : MonoBehaviour {
    
	private const int MAX_HOURS_TO_SHOW_DAILY_OFFER = 6;

	private const string DAILY_OFFER_TIME = "DAILY_OFFER_TIME";
	private const string FIRST_TIME_OFFER = "IS_BONUS_FIRST_TIME";
	private static int MAX_FIRST_TIME_OFFER_COUNTER = 3;
	private static int CURRENT_OFFER_COUNTER = 0;

	public static IncentiveService Instance;  
    
    public GameObject watchAdButton; 
    public GameObject freeOfferButton;
	public GameObject characterOfferButton;


	private void Awake () {
		if (Instance == null) {
			Instance = this;			
		}
	}


	private void Start () {
		if (Instance != null) {
			Instance.CheckToShowOffer ();			
		}
	}

	public void CheckToShowOffer () {
		// Everything is hidden first, so each check below can only switch a button on.
		watchAdButton.SetActive (false);
		freeOfferButton.SetActive (false);
		characterOfferButton.SetActive (false);

		if (IsToShowFirstTimeFreeOffer () || IsToShowDailyOffer ()) {			
			freeOfferButton.SetActive (true);
		}
		
		if (IsToShowVideoAdOffer ()) {			
			watchAdButton.SetActive (true);
		}

		// Each character in StoreCredits costs 100 of this currency, so this button shows only
		// when at least one character is affordable.
		if (Store.GetBalance(StoreIDS.VIRTUAL_CURRENCY)>=100 && PurchaseManager.Instance.IsCharactersAvailable()) {			
			characterOfferButton.SetActive (true);
		}
	}

	/// <summary>
	/// The character offer button is left as it is.
	/// </summary>
	public void DeactiveAllButton () {		
		watchAdButton.SetActive (false);
		freeOfferButton.SetActive (false);
	}

	private bool IsAlreadyDoneInFB (string key) {				
		return PlayerPrefs.GetInt(key) == 1;
	}

	private bool IsToShowFirstTimeFreeOffer () {
		return PlayerPrefs.GetInt(FIRST_TIME_OFFER) == 0;
	}

	private bool IsToShowDailyOffer () {

		string lastDailyBonusTime = PlayerPrefs.GetString (DAILY_OFFER_TIME);
		// On first run no time is stored yet, so the current time is saved and no daily offer is
		// shown. For example, if the time is saved at 9:00, the offer appears from 15:00 on, when
		// the difference reaches 6.0 hours.
		if (lastDailyBonusTime == string.Empty) {
			SaveCurrentTime ();			
		} else {
			System.DateTime lastOffer = GetTime (lastDailyBonusTime);
			System.DateTime now = System.DateTime.Now;
			if (((now - lastOffer).TotalHours) >= MAX_HOURS_TO_SHOW_DAILY_OFFER) {
				return true;
			}
		}

		return false;
	}

	private bool IsToShowVideoAdOffer () {				
		return (!Store.IsPurchased (StoreIDS.REMOVE_AD) && AdService.IsVideoAvailable ());
	}

	private DateTime GetTime (string timeString) {
		string[] times = timeString.Split ('_');
		// This expects six underscore-separated integer fields in the order SaveCurrentTime writes
		// them; int.Parse throws on any other text.
		return new System.DateTime (int.Parse (times [0]), int.Parse (times [1]), int.Parse (times [2]), int.Parse (times [3]), int.Parse (times [4]), int.Parse (times [5]));
	}

	private void SetFlagToFB (string key) {
		PlayerPrefs.SetInt (key, 1);
	}

	public static void  SetFlagToFirstTimeOffer () {		
		PlayerPrefs.SetInt (FIRST_TIME_OFFER, 1);
	}

	public static void SaveCurrentTime () {				
		// Uses local time with unpadded fields; DateTime.Now is read separately for each field.
		string currentTime = System.DateTime.Now.Year + "_" + System.DateTime.Now.Month + "_" + System.DateTime.Now.Day + "_" + System.DateTime.Now.Hour + "_" + System.DateTime.Now.Minute + "_" + System.DateTime.Now.Second;
		PlayerPrefs.SetString (DAILY_OFFER_TIME, currentTime);
	}
}
