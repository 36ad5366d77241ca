namespace ChartboostSDK
{
    /// <summary>
    /// These enumerations are used to represent different Unity iOS Status Bar behaviors.
    /// 
    /// For more details, see Unity's documentation for the class iPhoneStatusBarNonAppController.
    /// </summary>
	public enum CBStatusBarBehavior
	{
        /// <summary>
        /// This specifies that the propery "iPhoneStatusBarNonAppController.showOnlyInFullscreen"
        /// should remain unchanged from when Chartboost methods are invoked.
        /// </summary>
		Ignore,
        
        /// <summary>
        /// This specifies that the property "iPhoneStatusBarNonAppController.showOnlyInFullscreen"
        /// should be set true when a Chartboost interstitial or in-app store is shown and false 
        /// when these views are hidden.
        /// </summary>
		RespectButtons,
        
        /// <summary>
        /// This specifies that the property "iPhoneStatusBarNonAppController.hidden" should
        /// be set true when a Chartboost interstitial or in-app store is shown and false
        /// when these views are hidden.
        /// </summary>
		Respect
	}
}
