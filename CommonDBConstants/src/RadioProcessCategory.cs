using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// The category of radio processes.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum RadioProcessCategory
    {
        /// <summary>
        /// radio process (default)
        /// </summary>
        [EnumMember]
        OnlyRadio,
        /// <summary>
        /// Archive process
        /// </summary>
        [EnumMember]
        OnlyArchive,
        /// <summary>
        /// process with both radio pba and archive
        /// </summary>
        [EnumMember]
        PbaAndArchive
    }
}
