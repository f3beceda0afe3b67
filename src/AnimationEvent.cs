/*
 * Gift box animation event handler: records the time and the first-offer flag, grants 25 "vc", and
 * plays coins and sound.
 */
using UnityEngine;

public class AnimationEvent : MonoBehaviour
    {
    public void GiveRubyFromGiftBox()
        {
        IncentiveService.SaveCurrentTime();
        IncentiveService.SetFlagToFirstTimeOffer();
        Store.Give("vc", 25);
        UIGameOver.Instance.coinPS.Play();
        SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
        }
    }
