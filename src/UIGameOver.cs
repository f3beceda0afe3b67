/*
 * Runs the game over page. When OnUIEnable is received it tints the panel, notifies GameManager,
 * and shows the best-score celebration once if the static flag asks for it. It also opens,
 * triggers and closes a gift popup through its animator's isToGive flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGameOver : MonoBehaviour
{
    public static UIGameOver Instance;
    public Image panelImage;
    public GameObject reviveButton;
    public GameObject giftPopUp;
    public Animator giftAnimator;
    public ParticleSystem coinPS;
    public GameObject bestScore;

    public static bool isToShow = false;
    public static bool isToShowBestScoreCeleb = false;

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
        GameManager.Instance.OnGameOverShowed();
        if(isToShowBestScoreCeleb)
        {
            // The flag is cleared on use so that the celebration does not appear again on the next
            // game over.
            isToShowBestScoreCeleb = false;
            bestScore.SetActive(true);
        }
        else
        {
            bestScore.SetActive(false);
        }
      
        
    }

    public void OpenGiftPopUp()
    {
        giftPopUp.SetActive(true);
        // isToGive is reset to false on each opening so that OpenGift can set it again.
        giftAnimator.SetBool("isToGive",false);
    }

    public void OpenGift()
    {

        giftAnimator.SetBool("isToGive", true);
    }

    public void CloseGiftPopUp()
    {
        giftPopUp.SetActive(false);
    }


}
