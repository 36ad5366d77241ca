namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  Interface to be used for processing in-app purchases natively in Unity.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a purchase with the given in-app purchase result.
        /// </summary>
        /// <param name="result">The completed purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Verifies if a given purchase received from an ad is completed and valid.
        /// If this returns false, then stop processing the purchase and return cancelled.
        /// </summary>
        /// <returns><c>true</c>, if purchase was valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">The target product sku ID.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Used for sending an Android public key when a third party adapter needs it.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// Purchase information returned to an ad adapter after an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Property for retrieving the product ID associated with the purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Called when the user has finished purchasing the product. In Android,
        /// this will post the necessary messages to consume (if needed) and
        /// invoke the final result callback.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Used for determining the result of a given purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, so an unset resolution reads as Failure, not Success. Declaration order
        /// fixes the values from Failure as 0 to InvalidProduct as 3.
        /// </summary>
        Failure,
        Success,
        /// <summary>
        /// Cancelled is the result to record when IsValidPurchase returns false.
        /// </summary>
        Cancelled,
        InvalidProduct,
    }
}
