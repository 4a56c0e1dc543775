// Stand-in for the ads service: logs each request, shows nothing, grants no reward.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager instance = new();

    public void HideBanner() => Request("HideBanner");
    public void ShowAppLovin() => Request("ShowAppLovin");
    public void ShowInterstitial() => Request("ShowInterstitial");
    public void ShowRewardedVideoForHealth() => Request("ShowRewardedVideoForHealth");
    public void MoreApps() => Request("MoreApps");
    public void RateUs() => Request("RateUs");
    public void ShowChartBoost() => Request("ShowChartBoost");
    public void ShowUnityAd() => Request("ShowUnityAd");

    void Request(string ad) => Debug.Log("ads: " + ad);
}
