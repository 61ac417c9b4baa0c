namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specify the name of each property(column name of RadioSystem table) in RadioSystem structure.
    /// </summary>
    public enum RadioSystemFieldType
    {
        /// <summary>
        /// RadioSystem ID.
        /// </summary>
        RadioId
    }
}
