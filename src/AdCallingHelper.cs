/*
 * Runs the delayed interstitial request. ShowAd starts a coroutine that waits AdIDs.AdDelayValue
 * seconds of real time, logs an event to Facebook and Flurry, then asks AdsMainManagerController
 * to load the interstitial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Analytics;
using GssAdSdk;

public class AdCallingHelper : MonoBehaviour
{
    public static AdCallingHelper AdCallingHelper_ins;
    /// <summary>
    /// oldhsmethod calling with out mopub
    /// </summary>
    // Use this for initialization
    void Start()
    {
        // The field is set only here, so calls made before Start see null.
        AdCallingHelper_ins = this;
    }

    public void ShowAd()
    {
        print("*************ShowAd**************");
        StartCoroutine(AdCalled());
    }

    IEnumerator AdCalled()
    {
        print("*************AdCalled**************");
        // A real-time wait ignores Time.timeScale, and a non-numeric AdDelayValue makes
        // float.Parse throw.
        yield return new WaitForSecondsRealtime(float.Parse(AdIDs.AdDelayValue));
        print("*************WaitForSecondsRealtime Completed for ad**************");
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("Direct Ad Calling Without Mopub", 1f);
        }

        Flurry.Instance.LogEvent("Direct Ad Calling Without Mopub");

        print("*************Load_Instertitial from Helper**************");
        AdsMainManagerController.instance.Load_Instertitial();
    }
}
