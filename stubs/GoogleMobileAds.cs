// Stand-in for the Google Mobile Ads SDK and its AppLovin mediation adapter: no network and no ads.
// A banner that is shown prints one line saying which unit at which position.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        AdRequest request;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { this.request = request; }

        public void Show()
        {
            Console.WriteLine("Banner " + adUnitId + " at " + position + (request == null ? " (no ad requested)" : string.Empty));
        }
    }
}

namespace GoogleMobileAds.Api.Mediation.AppLovin
{
    public static class AppLovin
    {
        public static void Initialize() { }
    }
}
