/*
 * Switches the sound and music button icons to match the on/off states given by callers. Both
 * static methods do nothing until an instance has run Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISound : MonoBehaviour
{
    public static UISound Instance;

    public Sprite soundOnSprite;
    public Sprite soundOffSprite;
    public Image soundImage;
    public Sprite musicOnSprite;
    public Sprite musicOffSprite;
    public Image musicImage;
    


    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public static void CheckSound(bool isSound)
    {
        if (Instance != null)
        {
            Instance.soundImage.sprite = isSound ? Instance.soundOnSprite : Instance.soundOffSprite;
        }
    }

    public static void CheckMusic(bool isMusic)
    {
        if (Instance != null)
        {
            Instance.musicImage.sprite = isMusic ? Instance.musicOnSprite : Instance.musicOffSprite;
        }
    }



}
