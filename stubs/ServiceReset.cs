// Stand-in support: puts every outside-service stand-in (and the data the engine keeps for the
// process) back to its first state, so each test starts clean. Host.Reset calls it.
namespace UnityEngine
{
    public static class ServiceReset
    {
        public static void ResetAll()
        {
            PlayerPrefs.DeleteAll();
            Application.HasQuit = false;
            Printer.Lines.Clear();
            Soomla.Store.SoomlaStore.Reset();
            GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
            CrossPromotion.Reset();
            Social.Reset();
            AndroidJavaClass.Reset();
        }
    }
}
