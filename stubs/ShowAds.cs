// Stand-in for the game's ad layer (AdMob banner, Chartboost interstitials): it keeps whether the
// banner is shown and counts the interstitials asked for. It shows no ad and calls no network.
using UnityEngine;

public class ShowAds : MonoBehaviour
{
    static ShowAds instance;

    public static ShowAds Instance
    {
        get
        {
            if (!instance)
            {
                GameObject go = new GameObject("ShowAds");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<ShowAds>();
            }
            return instance;
        }
    }

    public bool BannerVisible { get; private set; }
    public int InterstitialRequests { get; private set; }

    public void HideAdmobBanner() { BannerVisible = false; }
    public void VisibleAdmobBanner() { BannerVisible = true; }
    public void ShowChartboost() { InterstitialRequests++; }

    // Nothing to prepare: there is no ad network here.
    public void InitializeChartboost() { }
}
