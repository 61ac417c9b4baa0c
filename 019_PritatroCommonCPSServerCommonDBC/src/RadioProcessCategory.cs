using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// The category of radio processes.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public enum RadioProcessCategory
    {
        /// <summary>
        /// radio process (default)
        /// </summary>
        OnlyRadio,
        /// <summary>
        /// Archive process
        /// </summary>
        OnlyArchive,
        /// <summary>
        /// process with both radio pba and archive
        /// </summary>
        PbaAndArchive
    }
}
