/*
 * A purchase that exposes its product ID and accepts a resolution outcome.
 */
namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchase {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
