// Stand-in for the ads service: each request is logged and nothing is shown; no reward is ever
// granted.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager instance = new AdsManager();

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
