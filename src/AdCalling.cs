/*
 * Unless Elnovexlocal.Ads_purchase is set, the static entry point logs an ad-call event and hands
 * control to AdCallingHelper for a delayed interstitial.
 */
using UnityEngine;
using Facebook.Unity;
using Analytics;

public class AdCalling : MonoBehaviour
{
    /// <summary>
    /// oldhsmethod calling with out mopub
    /// </summary>


    // Use this for initialization
    void Start()
    {

    }

    public static void showAd()
    {

        if (!Elnovexlocal.Ads_purchase)
        {


            if (FB.IsInitialized)
            {
                FB.LogAppEvent("Direct Ad Calling Without Mopub", 1f);
            }

            Flurry.Instance.LogEvent("Direct Ad Calling Without Mopub");
            // AdCallingHelper's Start must have run first, since it sets this static field.
            AdCallingHelper.AdCallingHelper_ins.ShowAd();
        }
    }

}
