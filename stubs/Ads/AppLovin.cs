// Stand-in for the AppLovin ad plugin: it never has an ad ready (so the game goes to the other
// ad network) and keeps nothing.
public static class AppLovin
{
    public static void SetSdkKey(string sdkKey) { }
    public static void InitializeSdk() { }
    public static void LoadRewardedInterstitial() { }
    public static void PreloadInterstitial() { }
    public static void SetUnityAdListener(string gameObjectName) { }
    public static bool HasPreloadedInterstitial() { return false; }
    public static bool IsIncentInterstitialReady() { return false; }
    public static void ShowInterstitial() { UnityEngine.Printer.Print("AppLovin: no interstitial ready"); }
    public static void ShowRewardedInterstitial() { UnityEngine.Printer.Print("AppLovin: no rewarded video ready"); }
}
