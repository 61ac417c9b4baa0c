namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Enumerate set fields which can be saved in RM database.
    /// Some properties are copies of Common Set structure's properties.
    /// </summary>
    public enum TemplateFieldType
    {
        /// <summary>
        /// CommonSet structure's Description.
        /// </summary>
        Comment = 0,

        /// <summary>
        /// CommonSet structure's Name.
        /// </summary>
        Name
    }
}
