/*
 * Runs the fortune wheel page. On start it tints the panel, makes a fresh copy of the wheel object
 * with the prefab's position, rotation and scale, and refreshes the shown balance. The copy is
 * destroyed when the page is disabled. A spin costs 100 "vc", and the watch-ad button is rechecked
 * every 2 seconds until it can be shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIFortune : MonoBehaviour
{
    public static UIFortune Instance;
    public GameObject fortuneWheel;
    private GameObject fortuneInstance;
    public GameObject rotateButton;
    public GameObject watchAdButton;
    public Image panelImage;

    private void Awake()
    {
        // The first instance keeps the static slot, and later ones do not replace it.
        if (Instance == null)
        {
            Instance = this;
        }

        
    }

    // Start is called before the first frame update
    void Start()
    {
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        temp.a = 0.9f;
        panelImage.color = temp;
        GameObject g = Instantiate(fortuneWheel);
        // The copy has no parent, so the position, rotation and scale set below are world values.
        g.transform.parent = null;
        g.name = fortuneWheel.name;
        g.transform.position = fortuneWheel.transform.position;
        g.transform.rotation = fortuneWheel.transform.rotation;
        g.transform.localScale = fortuneWheel.transform.localScale;
        fortuneInstance = g;
        UIPurchasePageCurrency.UpdateCurrency(Store.GetBalance("vc"));
        CheckWatchAdButton();
    }

    private void OnDisable()
    {
        Destroy(fortuneInstance);
    }

    public void Rotate(Action<int> isFinished)
    {
        if (Store.GetBalance("vc") >= 100)
        {
            AnalyticsService.ReportEvent("fortune_wheel_played");
            int current = Store.GetBalance("vc") ;

            Store.Take("vc", 100);
            // The displayed amount is derived locally from the balance read before Take, for
            // example 250 becomes 150.
            current -= 100;
            Fortune.Instance.Rotate(isFinished);
            
            UIPurchasePageCurrency.UpdateCurrency(current);
        }
        else
        {
            UIPurchasePageCurrency.NotEnoughCurrency();
        }
    }

    public void CheckWatchAdButton()
    {
        // The button is shown only when ads have not been removed, a video is ready and the wheel
        // is not spinning. Otherwise it stays hidden and this method schedules itself again in 2
        // s, stopping once the button is shown.
        watchAdButton.SetActive(false);
        if (!Store.IsPurchased(".removead") && AdService.IsVideoAvailable() && !Fortune.Instance.isStartedRotating )
        {
            watchAdButton.SetActive(true);
            
        }
        else
        {
            watchAdButton.SetActive(false);
            Invoke("CheckWatchAdButton", 2f);
        }

    }






}
