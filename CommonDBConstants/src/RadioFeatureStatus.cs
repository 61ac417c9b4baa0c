namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    ///  Radio Feature Status.
    /// </summary>
    public enum RadioFeatureStatus
    {
        /// <summary>
        /// Feature not purchased and Configuration feature is used.
        /// </summary>
        RadioFreeAndConfigurationUsed = 0,
        /// <summary>
        /// Feature not purchased and Configuration feature is not used.
        /// </summary>
        RadioFreeAndConfigurationNotUsed,
        /// <summary>
        /// Feature purchased and Configuration feature is used.
        /// </summary>
        RadioPurchasedAndConfigurationUsed,
        /// <summary>
        /// Feature purchased and Configuration feature is not used.
        /// </summary>
        RadioPurchasedAndConfigurationNotUsed,
        /// <summary>
        /// Feature purchased, but Configuration feature is used.
        /// </summary>
        RadioPurchasedAndConfigurationNotUsedButInvalid,
        /// <summary>
        /// Feature not purchased, but Configuration feature is used.
        /// </summary>
        RadioNotPurchasedAndConfigurationUsed,
        /// <summary>
        /// Feature not purchased, but Configuration feature is used, and this Configuration is irrelevant to this feature.
        /// </summary>
        RadioNotPurchasedAndConfigurationUsedButIgnore,
        /// <summary>
        /// Feature not purchased, and Configuration feature is not used.
        /// </summary>
        RadioNotPurchasedAndConfigurationNotUsed,
        /// <summary>
        /// This feature is not supported by this radio.
        /// All Configurations for this feature should be removed if they are existing
        /// </summary>
        RadioCannotHaveThisFeature,
        /// <summary>
        /// Radio has this feature permanently enabled
        /// </summary>
        RadioPermanentlyEnabled,
        /// <summary>
        /// Supported By Target Release but Not Available
        /// </summary>
        RadioNotAvailableAndUsed,
        /// <summary>
        /// Supported By Target Release And Available
        /// </summary>
        RadioAvailableAndUsed,
        /// <summary>
        /// Supported By Target Release And Available
        /// </summary>
        RadioAvailableAndNotUsed,
    }
}
