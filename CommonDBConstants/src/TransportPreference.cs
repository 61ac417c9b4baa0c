namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specifies the KVL transport type at the application level.
    /// </summary>
    public enum TransportPreference
    {
        /// <summary>
        /// Indicates that the wired transport is used.
        /// </summary>
        Wired = 0,

        /// <summary>
        /// Indicates that the OTA transport is used.
        /// </summary>
        OTA,

        /// <summary>
        /// Indicates that use the Wired or OTA transport.
        /// </summary>
        WiredOrOTA,

        /// <summary>
        /// Indicates that the RRP transport is used (at the time of writing
        /// there was no way to update upgrade key using this transport).
        /// </summary>
        RRP
    }
}
