namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Indicates region type
    /// </summary>
    public enum RegionName
    {
        /// <summary>
        /// NULL is zero, so an unset RegionName field holds it.
        /// </summary>
        NULL = 0,
        NA = 1,
        LA = 2,
        EMEA = 3,
        AS = 4
    }
}
