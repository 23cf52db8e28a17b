/*
 * Manages one Audience Network banner, 50 units high, that survives scene loads. LoadBanner
 * replaces any existing view, and its callbacks record load success or failure in
 * AdsMainManagerController.instance.is_facebookbaner. showBanner and DestroyBanner act only when
 * that flag is true, and a click hides the banner through AdsManagerMainMenu.
 */
using AudienceNetwork;
using AudienceNetwork.Utility;
using GssAdSdk;
using UnityEngine;

public class AdsFB_BannerController : MonoBehaviour {
    public static AdsFB_BannerController instance;
    private AdView adView;
    public bool is_fb_bannershow { get; set; }

    void Awake()
    {
        instance = this;
        // Keeping this object across scene loads lets its view and flags persist.
        GameObject.DontDestroyOnLoad(instance);
    }
    //facebook banner ads

    void Start()
    {
        if (!Elnovexlocal.Ads_purchase)
        {
            is_fb_bannershow = false;
            LoadBanner();
        }
    }



    public void LoadBanner()
    {
            
        // Disposing the previous view first leaves a single native banner alive when reloading.
        this.adView?.Dispose();
        var adView = new AdView(AdIDs.FBBannerID, AdSize.BANNER_HEIGHT_50);
            this.adView = adView;
            // Register the ad view for callbacks
            adView.Register(this.gameObject);

            // Set delegates to get notified on changes or when the user interacts with the ad.
            adView.AdViewDidLoad = (delegate()
            {
                Debug.Log("Ad view loaded.");
            AdsMainManagerController.instance.is_facebookbaner = true;
            });
            adView.AdViewDidFailWithError = (delegate (string error)
            {
                AdsMainManagerController.instance.is_facebookbaner = false;
                Debug.Log("Ad view failed to load with error: " + error);
            });
            adView.AdViewWillLogImpression = (delegate()
            {
                Debug.Log("Ad view logged impression.");
            });
            adView.AdViewDidClick = (delegate()
            {
                Debug.Log("Ad view clicked.");
            AdsManagerMainMenu.instance.hidebanner();
            });

            // Initiate a request to load an ad.
            adView.LoadAd();    

    }

    public void loadbanner()
    {
        // Skips reloading while a banner is already marked loaded.
        if(!AdsMainManagerController.instance.is_facebookbaner)
        {
            LoadBanner();
        }
    }

    public void showBanner()
    {

        if (AdsMainManagerController.instance.is_facebookbaner)
        {
            print("Showing facebook banner ad");
            is_fb_bannershow = true;
            double bottom = AdUtility.convert(Screen.height);
            // Subtracting the 50-unit banner height from the converted screen height places the
            // view at the bottom edge.
            adView.Show(bottom - 50);
        }
    }
    
    public void DestroyBanner()
    {
        if (adView && AdsMainManagerController.instance.is_facebookbaner)
        {
            is_fb_bannershow = false;
            // Clearing the shared flag makes showBanner do nothing until a new LoadBanner
            // succeeds.
            AdsMainManagerController.instance.is_facebookbaner = false;
            adView.Dispose();
        }
    }
}
