/*
 * Hides the banner by destroying it through the banner controller, and holds a static big-banner
 * flag.
 */
using UnityEngine;

public class AdsManagerMainMenu : MonoBehaviour
{
    public static AdsManagerMainMenu instance;
    public static bool IsBigBannerShowing;

    void Awake()
    {
        instance = this;
    }

    public void hidebanner()
    {
        AdsFB_BannerController.instance.DestroyBanner();
    }
}
