namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Administers the GoogleMobileAds class which is not implemented on Unity.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the Mobile Ads SDK.
        /// </summary>
        /// <param name="appId">Ad application identifier for this app.</param>
        void Initialize(string appId);

        /// <summary>
        /// Sets the app's muted state and muted volume for video assets. When muted,
        /// video assets will play with no sound.
        /// </summary>
        /// <param name="volume">Set to a value between 0.0 (silent) and 1.0 (current device volume).</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets the app's muted state and muted volume for video assets. When muted,
        /// video assets will play with no sound.
        /// </summary>
        /// <param name="muted">Boolean value indicating whether to mute audio.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets the iOS-specific app behavior when resigning an active state. If a pause
        /// is not set, resigning active will result in the game being sent to background.
        /// This applies only to iOS platforms. Android will always behave as if a pause
        /// is set.
        /// </summary>
        /// <param name="pause">Boolean value indicating whether app should pause when
        /// resigning active state.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
