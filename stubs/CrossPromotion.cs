// Stand-in for the cross-promotion ad service (a cross-promotion interstitial and a "more games"
// page): showing prints it and marks it showing until it is closed.
using UnityEngine;

public static class CrossPromotion
{
    private static bool showingInterstitial;
    private static bool showingMoreGames;

    public static void ShowInterstitial()
    {
        Printer.Print("CrossPromotion: interstitial shown");
        showingInterstitial = true;
    }

    public static void ShowMoreGames()
    {
        Printer.Print("CrossPromotion: more games shown");
        showingMoreGames = true;
    }

    public static void CloseInterstitialAd()
    {
        Printer.Print("CrossPromotion: interstitial closed");
        showingInterstitial = false;
    }

    public static void CloseMoreGames()
    {
        Printer.Print("CrossPromotion: more games closed");
        showingMoreGames = false;
    }

    public static bool IsShowingInterstitialAd() { return showingInterstitial; }
    public static bool IsShowingMoreGames() { return showingMoreGames; }

    internal static void Reset()
    {
        showingInterstitial = false;
        showingMoreGames = false;
    }
}
