// Stand-in for the Audience Network's screen units.
namespace AudienceNetwork.Utility;

public static class AdUtility
{
    public static double convert(double pixels) => pixels * 160 / UnityEngine.Screen.dpi;
}
