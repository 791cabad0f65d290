using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows rewarded videos; a reward pays 1000 coins only when Downloadbtn.watch_ads asked for it.
/// </summary>
public class AdsManager
{
    public AdsManager()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    public void ShowRewardBasedVideo()
    {
        RewardBasedVideoAd.Instance.Show();
    }

    void HandleRewardBasedVideoRewarded(object sender, EventArgs args)
    {
        if (Downloadbtn.Inst.coin_bool)
        {
            Downloadbtn.Inst.coin_bool = false;
            int zshi = PlayerPrefs.GetInt("playerzshi");
            PlayerPrefs.SetInt("playerzshi", zshi + 1000);
            Downloadbtn.Inst.showToastOnUiThread("Successfully Added 1000 Coin");
        }
    }
}
