// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): not the ad network. A rewarded
// video loads and shows at once and reports the reward its ad unit is set to give (RewardAmount,
// as the network's console holds it); plus the event-argument and request types the plugin's
// interfaces name.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class RewardedAd
    {
        /// <summary>The reward the ad unit gives, as set in the network's console.</summary>
        public static double RewardAmount = 20;
        bool loaded;

        public RewardedAd(string adUnitId) { }

        public event EventHandler<Reward> OnUserEarnedReward;

        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            OnUserEarnedReward?.Invoke(this, new Reward { Type = "coins", Amount = RewardAmount });
        }
    }
}
