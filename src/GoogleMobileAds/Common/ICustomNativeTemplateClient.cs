/*
 * Access to a loaded custom template ad: its template ID, its asset names, text or image bytes
 * looked up by key, and click and impression reporting.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    internal interface ICustomNativeTemplateClient {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
