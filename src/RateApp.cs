/*
 * Decides when to ask for an app rating. The offer stays on until DoNotShowRateOffer stores an
 * answer in PlayerPrefs.
 */
using UnityEngine;

public static class RateApp
{
    private const string RATE_ANSWERED = "RATE_ANSWERED";

    // Set by a new best score
    public static bool isNeedToShowRate;

    public static bool IsToOfferRateApp()
    {
        // GetInt returns 0 for a missing key, so a player who never answered counts as not
        // answered.
        return isNeedToShowRate && PlayerPrefs.GetInt(RATE_ANSWERED) == 0;
    }

    public static void OfferRate()
    {
        Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.rate)),
            Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.if_you_like_this_game)), Notification.TYPE.RATE);
    }

    public static void Rate()
    {
        Application.OpenURL(CONSTANT.RATE_URL);
    }

    public static void DoNotShowRateOffer()
    {
        PlayerPrefs.SetInt(RATE_ANSWERED, 1);
    }
}
