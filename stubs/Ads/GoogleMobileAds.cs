// Stand-in for the Google Mobile Ads plugin: banner, interstitial and rewarded video ads that
// load at once; showing one prints it and raises the events a finished ad raises.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        private readonly string name;
        private AdSize(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class Reward : EventArgs { }

    public class BannerView
    {
        private readonly string id;
        private readonly AdSize size;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { Printer.Print("Ads: banner " + id + " loaded (" + size + ", " + position + ")"); }
        public void Show() { Printer.Print("Ads: banner " + id + " shown"); }
        public void Hide() { Printer.Print("Ads: banner " + id + " hidden"); }
    }

    /// <summary>An interstitial is shown once; after the show it must be loaded again (or a new one made).</summary>
    public class InterstitialAd
    {
        private readonly string id;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { id = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Destroy() { loaded = false; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Printer.Print("Ads: interstitial " + id + " shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>One rewarded video for the app; a video is watched to the end (unless the user closes it
    /// early: no reward), then must be loaded again.</summary>
    public class RewardBasedVideoAd
    {
        private static RewardBasedVideoAd instance = new RewardBasedVideoAd();
        public static RewardBasedVideoAd Instance { get { return instance; } }

        private string id;
        private bool loaded;
        public bool isClosedEarly;

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        private RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            id = adUnitId;
            loaded = true;
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Printer.Print("Ads: rewarded video " + id + " shown");
            if (!isClosedEarly)
                OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        internal static void Reset() { instance = new RewardBasedVideoAd(); }
    }
}
