using System;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Enumeration representing those fields that will be set during the editing of the APX radio
    /// </summary>
    [FlagsAttribute]
    public enum APXExtendedFlags
    {
        /// <summary>
        /// Zero means no field is set; a new member needs its own power-of-two value.
        /// </summary>
        None = 0,
        PCIFieldSet = 1,
    }
}
