// Stand-in for the Google Mobile Ads rewarded video, which can't be had here: Show() plays no ad
// and rewards at once.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdRewarded;

        public void Show()
        {
            Console.WriteLine("Rewarded video shown");
            OnAdRewarded?.Invoke(this, EventArgs.Empty);
        }
    }
}
