namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specify type of record.
    /// </summary>
    public enum RecordModifier
    {
        /// <summary>
        /// Modify the record.
        /// </summary>
        Update = 0,

        /// <summary>
        /// Add the record.
        /// </summary>
        Add,

        /// <summary>
        /// Delete the record.
        /// </summary>
        Delete
    }
}
