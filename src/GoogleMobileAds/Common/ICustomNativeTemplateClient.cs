namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Administer native ad formats.
    /// https://developers.google.com/admob/ios/native-styles#custom-format-ads
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Gets the identifier of this CustomNativeTemplateAd object. This value corresponds with the
        // Template IDs list.
        string GetTemplateId();

        // Gets resource for the image with the given key name.
        byte[] GetImageByteArray(string key);

        // Gets a list of all available image, string and  MuteThisAd assets.
        List<string> GetAvailableAssetNames();

        // The getter for properties of string type.
        string GetText(string key);

        // Performs a recorded click.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
