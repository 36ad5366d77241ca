using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase information for a custom, non-Unity in-app purchase system.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id corresponding to this purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records a result for the given purchase.
        /// </summary>
        /// <param name="resolution">The resolution to record.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
