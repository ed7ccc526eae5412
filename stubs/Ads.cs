// Stand-in for the ad services (TeldetixAli, AdmobScript): each call writes a line that says what was
// shown or asked for; no ad network is reached.
using UnityEngine;

public static class TeldetixAli
{
    public enum TeldetixAdPostion { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("ad: banner shown at " + position);
    public static void HideAddBanner() => Debug.Log("ad: banner hidden");
    public static void ShowUnityAd() => Debug.Log("ad: Unity ad shown");
}

public class AdmobScript
{
    public static readonly AdmobScript instance = new();

    public void RequestInterstitial() => Debug.Log("ad: interstitial requested");
    public void showInterstitial() => Debug.Log("ad: interstitial shown");
}
