/*
 * Starts the Google Mobile Ads SDK, loads and shows one standard banner at the top of the screen
 * and one at the bottom, then initializes the AppLovin mediation adapter, all once from Start.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation.AppLovin;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The SDK is initialized before either banner is requested.
        InitiateAdmob();
        RequestBannerTop();
        RequestBannerBottom();
        AppLovin.Initialize();
    }
   
    private void InitiateAdmob() {
	    string appID = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appID);
    }

    private void RequestBannerTop() {
        string adUnitId = "YOUR_TOP_BANNER_AD_UNIT_ID";
        // The banner is held only in this local, so nothing here can hide or destroy it later.
        BannerView bannerTop = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerTop.LoadAd(request);
        bannerTop.Show();
   }

    private void RequestBannerBottom() {
        string adUnitId = "YOUR_BOTTOM_BANNER_AD_UNIT_ID";

        BannerView bannerBottom = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();

        bannerBottom.LoadAd(request);
        bannerBottom.Show();
       
       
   }
}
