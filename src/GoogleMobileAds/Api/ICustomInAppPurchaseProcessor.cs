namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface used to implement custom in-app purchase processors.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an in-app purchase notification is fired, sending
        /// an ICustomInAppPurchase. Originates within mediation network adapters.
        /// </summary>
        /// <param name="purchase">The purchase delivered.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
