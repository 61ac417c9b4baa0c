namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Enumerate set fields which can be saved in RM database.
    /// Some properties are copies of Common Set structure's properties.
    /// </summary>
    public enum SetFieldType
    {
        /// <summary>
        /// Comment is 0 and Name is 1, matching TemplateFieldType.
        /// </summary>
        Comment = 0,    //corresponds to m_data.Description.
        Name            //corresponds to m_data.Name
    }
}
