namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Template Filter flags to filter the condition string by 
    /// </summary>
    [System.Flags]
    public enum TemplateFiterFlag
    {
        /// <summary>
        /// No filter
        /// </summary>
        zeroFilter = 0x01,
        /// <summary>
        /// Single filter
        /// </summary>
        singleFilter = 0x02,
        /// <summary>
        /// Multiple Filter
        /// </summary>
        multipleFilter = 0x04,
        /// <summary>
        /// zero, single & multiple 
        /// </summary>
        allFilter = 0x08
    }

    /// <summary>
    /// PacketDataMode
    /// </summary>
    public enum PacketDataMode
    {
        /// <summary>
        /// FNE
        /// </summary>
        FNE,
        /// <summary>
        /// RPT
        /// </summary>
        REPEATED,
        /// <summary>
        /// DRT
        /// </summary>
        DIRECT
    }
}
