/*
 * Connects store library events to the game's UI and services. Start subscribes the handlers, then
 * initializes the store with the StoreCredits catalogue if it is not already initialized. After
 * initialization, an owned ad-removal item updates the ad button; otherwise ads and
 * cross-promotion start, and the first character is granted. Market purchases show a progress bar
 * when they start. Completion, cancellation and errors hide that bar and show a localized popup. A
 * balance change makes IncentiveService re-check its offers. Restore handlers are attached only
 * when InitializeRestoreTransactionEvents is called.
 */
using Soomla.Store;
using UnityEngine;

public class StoreEvents : MonoBehaviour {

	public static StoreEvents Instance;
	/// <summary>
	/// Static, so the guard covers every instance and the restore handlers are attached at most
	/// once per run.
	/// </summary>
	private static bool isRestoreTransactionInitialized;

	void Awake(){
		if (Instance == null)
			Instance = this;
	}

	void  Start(){

		Soomla.Store.StoreEvents.OnSoomlaStoreInitialized += OnInitialized;
		Soomla.Store.StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		Soomla.Store.StoreEvents.OnItemPurchased += OnItemPurchased;
		Soomla.Store.StoreEvents.OnCurrencyBalanceChanged += OnCurrencyBalanceChanged;		
		Soomla.Store.StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
		Soomla.Store.StoreEvents.OnUnexpectedStoreError += OnUnexpectedStoreError;

		// Handlers are attached before initializing so that the initialization event can reach
		// OnInitialized.
		if (!SoomlaStore.Initialized) {
			SoomlaStore.Initialize (new StoreCredits());
		}

	}

	public void InitializeRestoreTransactionEvents(){
		if (!isRestoreTransactionInitialized) {
			isRestoreTransactionInitialized = true;
			Soomla.Store.StoreEvents.OnRestoreTransactionsStarted += OnRestoreTransactionsStarted;			
			Soomla.Store.StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionsFinished;
		}
	}

	void  OnInitialized (){
		if (Store.IsPurchased (StoreIDS.REMOVE_AD)) {
			UIAdButton.CheckToRemoveAd (Store.IsPurchased (StoreIDS.REMOVE_AD));

		} else {
			AdService.Init ();
			CrossPromotion.ShowInterstitial ();

		}

		// The starting character is given only when it is not owned, so later launches do not
		// grant it again.
		if (!Store.IsPurchased (StoreIDS.CHARACTER_0)) {
			Store.Give (StoreIDS.CHARACTER_0, 1);
		}
	}

	void  OnItemPurchaseStarted (PurchasableVirtualItem pv){

		// Only the two market-priced items show a progress bar; characters bought with currency
		// show none.
		if (pv.ID == StoreIDS.REMOVE_AD) {			
			Notification.Instance.ShowProgressBar ((bool isShowing) => {});
		}
		if (pv.ID == StoreIDS.BUY_1000_RUBY) {
			Notification.Instance.ShowProgressBar ((bool isShowing) => {});
		}
	}
	void  OnItemPurchased (PurchasableVirtualItem pv,string s){
		
		// Hidden on every purchase, even when no bar was shown.
		Notification.Instance.HideProgressBar ();

		if (pv.ID == StoreIDS.REMOVE_AD) {
			AnalyticsService.ReportEvent ("ad_remove_purchased");
			UIAdButton.CheckToRemoveAd (Store.IsPurchased (StoreIDS.REMOVE_AD));
			AdService.HideBannerAd ();
			Notification.Instance.OpenPopUp (
				Localize.Instance.GetTextValue (Localize.GetMemberName (() => Messages.congratulation)),
				Localize.Instance.GetTextValue (Localize.GetMemberName (() => Messages.removed_all_ad)),
				Notification.TYPE.SUCCESS,
				false
			);
		}

		if (pv.ID == StoreIDS.BUY_1000_RUBY) {
			Notification.Instance.OpenPopUp (
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.congratulation)),
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.successfully_purchased)),
				Notification.TYPE.SUCCESS,
				false
			);
		}
		
		// Refreshes the currency display after any purchase, including character buys that spend
		// currency.
		UIPurchasePageCurrency.UpdateCurrency (Store.GetBalance (StoreIDS.VIRTUAL_CURRENCY), false);
	
	}
	void  OnCurrencyBalanceChanged (VirtualCurrency vc,int amount,int am){

		// IncentiveService may not exist in the current scene, so the call is skipped when it is
		// absent.
		if (IncentiveService.Instance != null) {
			IncentiveService.Instance.CheckToShowOffer ();
		}

	}

	void OnRestoreTransactionsStarted(){
		Notification.Instance.ShowProgressBar ((bool isShowing) => {});
	}


	void OnMarketPurchaseCancelled(PurchasableVirtualItem pv){
		Notification.Instance.HideProgressBar ();
		// A cancellation shows the same message as an unexpected store error.
		Notification.Instance.OpenPopUp (
			Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.oops)),
			Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.there_was_a_problem_during_purchase)),
			Notification.TYPE.ERROR,
			false
		);
	}

	void OnRestoreTransactionsFinished(bool success){
		Notification.Instance.HideProgressBar ();
		if (success) {
			Notification.Instance.OpenPopUp (
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.congratulation)),
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.restored_all_items)),
				Notification.TYPE.SUCCESS,
				false
			);
		} else {
			Notification.Instance.OpenPopUp (
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.oops)),
				Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.there_was_a_problem_during_restore_purchase)),
				Notification.TYPE.ERROR,
				false
			);
		}
	}

	void OnUnexpectedStoreError(int error){
		Notification.Instance.HideProgressBar ();
		Notification.Instance.OpenPopUp (
			Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.oops)),
			Localize.Instance.GetTextValue(Localize.GetMemberName(()=>Messages.there_was_a_problem_during_purchase)),
			Notification.TYPE.ERROR,
			false
		);
	}

}
