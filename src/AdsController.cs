using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Lives on the persistent "AdsController" object; a rewarded video adds its reward to the coins.
/// </summary>
public class AdsController : MonoBehaviour
{
    private const string rewardedAdUnitId = "rewarded-video";
    private RewardedAd rewardedAd;

    void Start()
    {
        LoadVideo();
    }

    void LoadVideo()
    {
        rewardedAd = new RewardedAd(rewardedAdUnitId);
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        rewardedAd.LoadAd(new AdRequest.Builder().Build());
    }

    public void WatchVideo()
    {
        if (rewardedAd != null && rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
        }
    }

    /// <summary>
    /// Refreshes the coins on whichever screen is open: the menu or the out-of-lives panel.
    /// </summary>
    void HandleUserEarnedReward(object sender, Reward args)
    {
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + (int)args.Amount);
        PlayerPrefs.Save();

        Menu menu = FindObjectOfType<Menu>();
        if (menu != null)
        {
            menu.UpdateMoney();
        }
        GameController gameController = FindObjectOfType<GameController>();
        if (gameController != null)
        {
            gameController.UpdateMoney();
        }
        LoadVideo();
    }
}
