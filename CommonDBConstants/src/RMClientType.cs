namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specifies the RMClientType 
    /// </summary>
    public enum RMClientType
    {
        /// <summary>
        /// RM Client type is RMC.
        /// </summary>
        RadioManagementControl = 0,

        /// <summary>
        /// RM Client type is JP.
        /// </summary>
        JobProcessor = 1,
        /// <summary>
        /// RM Client type is PCD.
        /// </summary>
        DeviceProgrammer = 2
    }
}
