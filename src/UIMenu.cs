/*
 * Runs the main menu page. It starts the menu music unless it is already playing, tints the panel,
 * and refreshes the sound icon on start and on each OnUIEnable. OnUIDisabling reports completion
 * at once.
 */
using System.Collections;
using System;
using UnityEngine;

using UnityEngine.UI;

public class UIMenu : MonoBehaviour
{
    public Image panelImage;
    public GameObject top;
    public GameObject bottom;
    // Start is called before the first frame update
    void Start()
    {
        
        if (!SoundManager.Instance.menuBgSound.isPlaying)
        {
            SoundManager.Instance.PlayBg(SoundManager.Instance.menuBgSound);
        }
        Color temp = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
        temp.a = 0.9f;
        panelImage.color = temp;
        UISound.CheckSound(SoundManager.isSound);
        
    }

   

    public void OnUIEnable()
    {
        UISound.CheckSound(SoundManager.isSound);
    }

    public void OnUIDisabling(Action<bool> isFinished)
    {
        isFinished(true);
    }

    /// <summary>
    /// Slides top up and bottom down by 500 in parallel over 0.3 s, waits for the bottom move to
    /// finish, then reports that the menu is hidden.
    /// </summary>
    IEnumerator HidingUI(Action<bool> isHidden)
    {
        StartCoroutine(Actions.MoveTo(top,new Vector3(0,500,0),0.3f) );
        yield return StartCoroutine(Actions.MoveTo(bottom, new Vector3(0, -500, 0), 0.3f));
        isHidden(true);
    }

   
}
