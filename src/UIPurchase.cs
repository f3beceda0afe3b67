/*
 * Runs the store page. On OnUIEnable it tints the panel, updates the remove-ad button and loads
 * the purchase items into its canvas. It then hides the loading panel and refreshes the shown
 * balance.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPurchase : MonoBehaviour
{

    public static UIPurchase Instance;
    public Image panelImage;
    public Canvas canvas;


    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }


    public void OnUIEnable()
    {
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        temp.a = 0.9f;
        panelImage.color = temp;
        UIAdButton.CheckToRemoveAd(Store.IsPurchased(".removead"));
        PurchaseManager.Instance.LoadItems(canvas);
        // The loading panel is hidden only after LoadItems returns, which is why UIButton.Purchase
        // opens this page without hiding it.
        UI.Instance.HideLoadingPanel();
        UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"));
    }

}
