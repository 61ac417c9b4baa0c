namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Region of Country lists
    /// </summary>
    public enum RegionName
    {
        /// <summary>
        /// NULL is 0, the value an unset RegionName field holds by default.
        /// </summary>
        NULL = 0,
        /// <summary>
        /// North America
        /// </summary>
        NA = 1,
        /// <summary>
        /// South Amercia
        /// </summary>
        LA = 2,
        /// <summary>
        /// European Union
        /// </summary>
        EU = 3,
        /// <summary>
        /// Asia
        /// </summary>
        AS = 4,
    }
}
